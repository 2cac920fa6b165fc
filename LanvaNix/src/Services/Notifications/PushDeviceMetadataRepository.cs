/*
 * Firestore repository for device metadata, with the collection path users/{userId}/{deviceId}.
 * For example, user "u1" and device "d1" give "users/u1/d1". Null IDs throw, but empty ones are
 * accepted.
 */
using LanvaNix.Services.Firebase;

namespace LanvaNix.Services.Notifications;

public class PushDeviceMetadataRepository : FirestoreRepository<PushDeviceMetadata>
{
	public string UserId { get; }
	public string DeviceId { get; }

	public PushDeviceMetadataRepository(string userId, string deviceId)
	{
		UserId = userId ?? throw new ArgumentNullException(nameof(userId));
		DeviceId = deviceId ?? throw new ArgumentNullException(nameof(deviceId));
	}

	protected override string CollectionPath =>
		"users/" + UserId + "/" + DeviceId;
}
