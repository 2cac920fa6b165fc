namespace LanvaNix.Services.Notifications;

/// <summary>
/// The device's push token: asked for, kept and registered for the signed-in user.
/// </summary>
public interface IPushTokenService : IDisposable
{
    PushNotificationToken LastToken { get; }
    string TokenCacheKey { get; }
    void Initialize(UIKit.UIApplication application);
    void RegisteredForRemoteNotifications(UIKit.UIApplication application, Foundation.NSData deviceToken);
    Task<bool> GetNotificationsEnabledAsync();
    void InitializeIfNeeded();
    void RegisterToken(string pushToken);
    void UnregisterToken();
}
