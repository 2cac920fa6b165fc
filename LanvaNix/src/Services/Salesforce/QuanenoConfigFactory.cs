/*
 * Picks one of two fixed sets of push SDK settings. True gives the non-production set and false
 * gives the production set; QuanenoService passes the negation of the platform's production flag.
 */
namespace LanvaNix.Services.Salesforce;

/// <summary>
/// Gives the marketing push SDK's settings for the production or the non-production app.
/// </summary>
public static class QuanenoConfigFactory
{
    /// <summary>
    /// Each call builds a new object, and its init-only properties cannot be changed once it is
    /// created.
    /// </summary>
    public static QuanenoConfig CreateConfig(bool isNonProduction) => isNonProduction
        ? new QuanenoConfig
        {
            AppId = "YOUR_QUANENO_DEV_APP_ID",
            AccessToken = "YOUR_QUANENO_DEV_ACCESS_TOKEN",
            Mid = "YOUR_QUANENO_DEV_MID",
            ServerUrl = "https://YOUR_QUANENO_DEV_TENANT.device.marketingcloudapis.com/"
        }
        : new QuanenoConfig
        {
            AppId = "YOUR_QUANENO_APP_ID",
            AccessToken = "YOUR_QUANENO_ACCESS_TOKEN",
            Mid = "YOUR_QUANENO_MID",
            ServerUrl = "https://YOUR_QUANENO_TENANT.device.marketingcloudapis.com/"
        };
}
