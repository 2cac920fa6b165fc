namespace SolviTro.Constants;

internal class ApiUrls
{
    /// <summary>
    /// Endpoint used to fetch the banner data.
    /// </summary>
    internal static string BANNER_API_URL => "https://mobile-data.cmp.example/cfw/cmp/v1/banner";

    /// <summary>
    /// Name of the setting (environment variable) that sends the SDK's requests to another server,
    /// e.g. SOLVITRO_SERVER=http://127.0.0.1:5080. Unset, the SDK's own hosts are used.
    /// </summary>
    internal const string SERVER_SETTING = "SOLVITRO_SERVER";

    /// <summary>
    /// The url with its scheme, host and port taken from the SOLVITRO_SERVER setting when it is set;
    /// the path and query stay.
    /// </summary>
    internal static string Resolve(string url)
    {
        string server = System.Environment.GetEnvironmentVariable(SERVER_SETTING);
        if (string.IsNullOrWhiteSpace(server) || !System.Uri.TryCreate(url, System.UriKind.Absolute, out var original)) return url;
        var target = new System.UriBuilder(original) { Scheme = new System.Uri(server).Scheme, Host = new System.Uri(server).Host, Port = new System.Uri(server).Port };
        return target.Uri.AbsoluteUri;
    }
}
