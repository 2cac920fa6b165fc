/*
 * Holds the URL schemes and host names that AppLinkUriFilter accepts for incoming links, and the
 * base URL that AppLinkBuilder uses for outgoing ones.
 */
namespace LanvaNix.Services.AppLinks.Util
{
  public static class AppLinkConfig
  {
    public const string SchemeHttp = "http";

    public const string SchemeHttps = "https";

    public const string SchemeAppBundleId = "com.ralradex.sport.iphone";

    public const string SchemeLanvaNix = "lanvanix";

    public const string SchemeLanvaNixUUID = "evviria-c0e4ab41-8574-4c1f-a21a-c1741ade789c";

    /// <summary>
    /// AppLinkService lowercases the scheme before the filter's exact comparison, so entries must
    /// be lowercase to ever match.
    /// </summary>
    public static readonly string[] Schemes = {
      SchemeHttp,
      SchemeHttps,
      SchemeAppBundleId,
      SchemeLanvaNix,
      SchemeLanvaNixUUID };

    /// <summary>
    /// This host is not in Authorities, so the default filter rejects incoming links that use it.
    /// </summary>
    public const string AuthorityDynamicLinks = "links.team-app.example";

    public const string AuthorityLanvaNix1 = "my.team-app.example";

    public const string AuthorityLanvaNix2 = "user.team-app.example";

    public const string AuthorityLanvaNix3 = "app.team-app.example";

    /// <summary>
    /// Incoming authorities are lowercased and compared exactly, port included, against these
    /// entries.
    /// </summary>
    public static readonly string[] Authorities = {
      AuthorityLanvaNix1,
      AuthorityLanvaNix2,
      AuthorityLanvaNix3
    };

    /// <summary>
    /// The base URL to use for deep link generation.
    /// </summary>
    public static string BaseDeepLinkUrl { get; set; } = $"https://{AuthorityLanvaNix3}";
  }
}
