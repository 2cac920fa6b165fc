// Stand-in for Microsoft.AspNetCore.Components.WebView.Maui.BlazorWebView (the MAUI Blazor web view): there
// is no browser engine here, so it keeps its host page and root components and renders nothing.
using Microsoft.Maui.Controls;

namespace Microsoft.AspNetCore.Components.WebView.Maui;

public class BlazorWebView : View
{
    public static readonly BindableProperty HostPageProperty =
        BindableProperty.Create(nameof(HostPage), typeof(string), typeof(BlazorWebView), null);

    /// <summary>The page (under wwwroot) the components are hosted in.</summary>
    public string? HostPage
    {
        get => (string?)GetValue(HostPageProperty);
        set => SetValue(HostPageProperty, value);
    }

    public RootComponentsCollection RootComponents { get; } = new();
}
