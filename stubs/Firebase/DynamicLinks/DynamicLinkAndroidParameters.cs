// Stand-in for Firebase.DynamicLinks.DynamicLinkAndroidParameters (Firebase iOS binding): the Android app a link opens.
using Foundation;

namespace Firebase.DynamicLinks;

public class DynamicLinkAndroidParameters : NSObject
{
    public DynamicLinkAndroidParameters(string packageName) : base(NSObjectFlag.Empty)
    {
        ArgumentException.ThrowIfNullOrWhiteSpace(packageName);
        PackageName = packageName;
    }

    public string PackageName { get; }
}
