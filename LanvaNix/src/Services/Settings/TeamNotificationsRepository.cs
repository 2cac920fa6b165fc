/*
 * Gives each user and device its own Firestore collection of team notification settings, created
 * through RepositoryFactory. Reading an id that has no stored settings creates an all-enabled
 * record, saves it and returns it.
 */
using System;
using System.Text.Json.Serialization;
using System.Threading.Tasks;

using LanvaNix._Common;
using LanvaNix.ExtensionMethods;
using LanvaNix.Library.JsonConverters;

using LanvaNix.Services.Firebase;

namespace LanvaNix.Services.Settings
{
    public static class RepositoryFactoryExtensions
    {
        public static async Task<TeamNotificationsRepository> CreateNotificationsRepoAsync(this RepositoryFactory factory)
        {
            return await factory.CreateRepositoryAsync<TeamNotificationsRepository>((userId, deviceId) => new TeamNotificationsRepository(userId, deviceId));
        }
    }

    public class TeamNotificationsRepository : FirestoreRepository<TeamNotificationSettings>
    {
        protected string UserId { get; }
        protected string DeviceId { get; }
        /// <summary>
        /// For user "u1" and device "d1" the path is "users/u1/d1/settings/topics".
        /// </summary>
        protected override string CollectionPath => $"users/{UserId}/{DeviceId}/settings/topics";

        public TeamNotificationsRepository(string userId, string deviceId)
        {
            // Both ids are required because they form the collection path.
            this.UserId = userId ?? throw new ArgumentNullException(nameof(userId));
            this.DeviceId = deviceId ?? throw new ArgumentNullException(nameof(deviceId));
        }

        public override async Task<TeamNotificationSettings> GetAsync(string id)
        {
            var value = await base.GetAsync(id);
            if (value == null)
            {
                value = new TeamNotificationSettings()
                {
                    Id = id
                };
                value.SetGeneralNotificationsEnabled(true);
                value.SetChatNotificationsEnabled(true);

                // Saved at once so the next read finds a stored record instead of building the
                // defaults again.
                await UpdateAsync(id, value);
            }
            return value;
        }
    }
}
