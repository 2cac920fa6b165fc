// Stand-in for Firebase.CloudMessaging.Messaging (Firebase iOS binding): there is no messaging server here.
// A registration token is made here once an APNS token is set and kept until deleted; the delegate is told
// each new one. Topic subscriptions are kept in memory.
using System.Security.Cryptography;
using Foundation;

namespace Firebase.CloudMessaging;

public class Messaging : NSObject
{
    const string ErrorDomain = "com.google.fcm";
    const int MissingApnsTokenCode = 505;

    static readonly Lazy<Messaging> shared = new(() => new Messaging());

    readonly object gate = new();
    readonly HashSet<string> topics = new(StringComparer.Ordinal);
    string? fcmToken;

    Messaging() : base(NSObjectFlag.Empty)
    {
    }

    public static Messaging SharedInstance => shared.Value;

    public NSData? ApnsToken { get; set; }

    public IMessagingDelegate? Delegate { get; set; }

    /// <summary>The registration token, made now if there is none; fails while no APNS token is set.</summary>
    public Task<string> FetchTokenAsync()
    {
        string token;
        bool isNew = false;
        lock (gate)
        {
            if (fcmToken is null)
            {
                if (ApnsToken is null)
                    return Task.FromException<string>(new NSErrorException(new NSError(new NSString(ErrorDomain), MissingApnsTokenCode,
                        new NSDictionary(NSError.LocalizedDescriptionKey, new NSString("No APNS token specified before fetching FCM Token")))));
                fcmToken = NewToken();
                isNew = true;
            }
            token = fcmToken;
        }
        if (isNew)
            Delegate?.DidReceiveRegistrationToken(this, token);
        return Task.FromResult(token);
    }

    public Task SubscribeAsync(string topic)
    {
        ArgumentException.ThrowIfNullOrWhiteSpace(topic);
        lock (gate)
            topics.Add(topic);
        return Task.CompletedTask;
    }

    public void Unsubscribe(string topic)
    {
        ArgumentException.ThrowIfNullOrWhiteSpace(topic);
        lock (gate)
            topics.Remove(topic);
    }

    /// <summary>Drops the registration token; the next fetch makes a new one.</summary>
    public void DeleteToken(Action<NSError?> completion)
    {
        lock (gate)
            fcmToken = null;
        completion?.Invoke(null);
    }

    static string NewToken()
    {
        static string Part(int bytes) => Convert.ToBase64String(RandomNumberGenerator.GetBytes(bytes)).TrimEnd('=').Replace('+', '-').Replace('/', '_');
        return $"{Part(16)}:APA91b{Part(100)}";
    }
}
