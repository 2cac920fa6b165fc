namespace SolviTro.Constants;

internal class ApiUrls
{
    /// <summary>
    /// Endpoint used to fetch the banner data.
    /// </summary>
    internal static string BANNER_API_URL => "https://mobile-data.cmp.example/cfw/cmp/v1/banner";
}
