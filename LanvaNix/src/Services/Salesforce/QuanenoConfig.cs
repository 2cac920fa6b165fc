namespace LanvaNix.Services.Salesforce;

/// <summary>
/// The marketing push SDK's app settings.
/// </summary>
public class QuanenoConfig
{
    public string AppId { get; init; }
    public string AccessToken { get; init; }
    public string Mid { get; init; }
    public string ServerUrl { get; init; }
}
