using System.Threading.Tasks;
using LanvaNix.Services.Notifications.Messages;

namespace LanvaNix.Services.Salesforce;

/// <summary>
/// The marketing push SDK as the app uses it: start-up, the signed-in user's registration and
/// the marketing pushes.
/// </summary>
public interface IQuanenoService
{
    void Initialize();
    Task RegisterUserIfNeededAsync();
    void UnregisterUserIfNeeded();
    void HandlePushNotification(QUANENOPushNotificationMessage message);
}
