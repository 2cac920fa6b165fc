// Stand-in for Firebase.Crashlytics.ExceptionModel (Firebase iOS binding): a non-fatal error report.
using Foundation;

namespace Firebase.Crashlytics;

public class ExceptionModel : NSObject
{
    public ExceptionModel(string name, string reason) : base(NSObjectFlag.Empty)
    {
        Name = name;
        Reason = reason;
    }

    public string Name { get; }
    public string Reason { get; }
}
