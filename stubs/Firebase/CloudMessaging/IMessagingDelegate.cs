// Stand-in for Firebase.CloudMessaging.IMessagingDelegate (Firebase iOS binding).
namespace Firebase.CloudMessaging;

public interface IMessagingDelegate
{
    /// <summary>Told each new registration token.</summary>
    void DidReceiveRegistrationToken(Messaging messaging, string fcmToken);
}
