/*
 * On page load, resolves the URL and title to show from the WebViewItem received through query
 * navigation, falling back to default resource strings.
 */
using System;
using CommunityToolkit.Mvvm.ComponentModel;
using LanvaNix._Common.ViewModels;
using LanvaNix.Extensions;
using LanvaNix.ExtensionMethods;

namespace LanvaNix.Features.WebView;

[QueryProperty(nameof(WebItem), "WebViewItem")]
public partial class WebViewViewModel : BaseViewModel
{
    public WebViewItem? WebItem { get; set; }

    [ObservableProperty]
    protected string? itemUrl;

    [ObservableProperty]
    protected string? itemTitle;

    protected override async Task LoadPageAsync(PageLoadArgs<NullDataLoadOptions> loadArgs)
    {
        //Uses Default
        string url = Resources.Strings.AppRes.SEDefaultUrl;
        string title = Resources.Strings.AppRes.SEDefaultTitle;

        // Only a URL that passes IsValidUrl replaces the default; a missing or invalid one keeps
        // the default and is reported as a non-fatal exception.
        if (WebItem?.Url != null && WebItem.Url.IsValidUrl())
        {
            url = WebItem.Url;
        }
        else
        {
            string errorString = string.IsNullOrWhiteSpace(WebItem?.Url) ? "Null Or White Space" : WebItem?.Url;
            $"Invaild Url: {errorString}".ReportNonFatalException();
        }

        // The title is checked separately, so a valid title is kept even when the URL falls back.
        if(!string.IsNullOrWhiteSpace(WebItem?.Title))
        {
            title = WebItem.Title;
        }


        // Assigns the observable properties on the main thread so that bound UI updates happen
        // there.
        await MainThread.InvokeOnMainThreadAsync(() =>
        {
            ItemTitle = title;
            ItemUrl = url;
        });
    }

}
