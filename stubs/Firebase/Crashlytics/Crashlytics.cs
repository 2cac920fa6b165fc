// Stand-in for Firebase.Crashlytics.Crashlytics (Firebase iOS binding): there is no crash server here, so
// reports are queued in memory and SendUnsentReports empties the queue.
using Foundation;

namespace Firebase.Crashlytics;

public class Crashlytics : NSObject
{
    static readonly Lazy<Crashlytics> shared = new(() => new Crashlytics());
    readonly List<ExceptionModel> unsent = new();
    bool collectionEnabled = true;

    Crashlytics() : base(NSObjectFlag.Empty)
    {
    }

    public static Crashlytics SharedInstance => shared.Value;

    public string? UserId { get; private set; }

    public void Init()
    {
    }

    public void SetCrashlyticsCollectionEnabled(bool enabled)
    {
        lock (unsent)
            collectionEnabled = enabled;
    }

    public void SetUserId(string userId) => UserId = userId;

    /// <summary>Queues the report, unless collection is turned off.</summary>
    public void RecordExceptionModel(ExceptionModel exceptionModel)
    {
        ArgumentNullException.ThrowIfNull(exceptionModel);
        lock (unsent)
        {
            if (collectionEnabled)
                unsent.Add(exceptionModel);
        }
    }

    public void SendUnsentReports()
    {
        lock (unsent)
            unsent.Clear();
    }
}
