/*
 * Builds a user agent of the form AppName/Version Model Platform/OSVersion CFNetwork/Version,
 * reading the CFNetwork version from that framework bundle's CFBundleShortVersionString.
 */
using Foundation;

namespace LORRELIX.SolviTroSDK.Helpers
{
    public class UserAgentStrings
    {
        public static string GetUserAgentString()
        {
            NSObject version = NSBundle.FromIdentifier("com.apple.CFNetwork").InfoDictionary.ValueForKey(new NSString("CFBundleShortVersionString"));
            return AppInfo.Name + "/" + AppInfo.VersionString + " " + DeviceInfo.Model + " " + DeviceInfo.Platform.ToString() + "/" + DeviceInfo.VersionString + " CFNetwork/" + version;
        }
    }
}
