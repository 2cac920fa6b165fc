// Stand-in for Microsoft.AspNetCore.Components.WebView.Maui.RootComponent (the MAUI Blazor web view): a
// component the web view renders into the element its selector names.
namespace Microsoft.AspNetCore.Components.WebView.Maui;

public class RootComponent
{
    /// <summary>The CSS selector of the host page element the component goes into, e.g. "#app".</summary>
    public string? Selector { get; set; }

    public Type? ComponentType { get; set; }

    public IDictionary<string, object?>? Parameters { get; set; }
}
