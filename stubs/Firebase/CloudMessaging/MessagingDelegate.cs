// Stand-in for Firebase.CloudMessaging.MessagingDelegate (Firebase iOS binding): doing nothing unless overridden.
using Foundation;

namespace Firebase.CloudMessaging;

public class MessagingDelegate : NSObject, IMessagingDelegate
{
    public MessagingDelegate() : base(NSObjectFlag.Empty)
    {
    }

    public virtual void DidReceiveRegistrationToken(Messaging messaging, string fcmToken)
    {
    }
}
