namespace SolviTro.Constants;

/// <summary>
/// Names of the keys in the sdkParams dictionary that StartSDK is given (the app's parameter names).
/// </summary>
public class SdkParameterConstants
{
    public static string CDN_LOCATION => "storageLocation";
    public static string DOMAIN_ID => "domainIdentifier";
    public static string LANGUAGE_CODE => "languageCode";
    public static string API_VERSION => "apiVersion";
    public static string COUNTRY_CODE => "countryCodeOverride";
    public static string REGION_CODE => "regionCodeOverride";
    public static string DATA_SUBJECT_IDENTIFIER => "identifier";
    public static string SYNC_PROFILE => "syncProfile";
    public static string SYNC_PROFILE_AUTH => "syncProfileAuth";
}
