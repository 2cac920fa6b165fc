/*
 * Builds the device metadata repository through the factory, which supplies the user and device
 * IDs to its constructor.
 */
using LanvaNix.Services.Firebase;

namespace LanvaNix.Services.Notifications;

public static class RepositoryFactoryExtensions
{
	public static async Task<PushDeviceMetadataRepository> CreateDeviceMetadataRepoAsync(this RepositoryFactory factory) =>
		await factory.CreateRepositoryAsync((userId, deviceId) => new PushDeviceMetadataRepository(userId, deviceId));
}
