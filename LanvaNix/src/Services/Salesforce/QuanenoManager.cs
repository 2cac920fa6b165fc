using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Foundation;
using MarketingCloudSDK;

namespace LanvaNix.Services.Salesforce;

/// <summary>
/// The marketing push SDK's shared instance: the device token and the contact's custom
/// attributes. Before the SDK has started there is no shared instance and the calls do nothing.
/// </summary>
public static class QuanenoManager
{
    static MobilePushSDK Sdk => MobilePushSDK.SharedInstance;

    public static void SetDeviceToken(NSData deviceToken) => Sdk?.SetDeviceToken(deviceToken);

    public static Task<Dictionary<string, string>> GetCustomAttributesAsync()
    {
        var attributes = Sdk?.Attributes;
        var result = attributes?.ToDictionary(kvp => kvp.Key.ToString(), kvp => kvp.Value?.ToString());
        return Task.FromResult(result);
    }

    public static void SetCustomAttributes(Dictionary<string, string> attributes)
    {
        foreach (var (name, value) in attributes)
            Sdk?.SetAttributeNamed(name, value);
    }
}
