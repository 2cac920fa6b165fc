/*
 * A Label that renders a list of SpanLabel items, plus a Span that can act as a tappable link.
 * When any item is marked as a URL, the label gets formatted text built by LabelLinksUtil.
 * Otherwise it shows the item values as plain text. HyperlinkSpan styles itself as a link only
 * when EnableHyperlink is on and Url is not blank. Tapping such a span adds a scheme to the URL
 * and opens it through the platform helper.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.Graphics;
using LanvaNix._Common.Utils;
using LanvaNix.Features.Chat.Models;
using LanvaNix.Services.Platforms;

namespace LanvaNix._Common.Components;

public class HyperlinkLabel : Label
{
    public static BindableProperty LabelSpansProperty = BindableProperty.Create(
        nameof(LabelSpans),
        typeof(List<SpanLabel>),
        typeof(HyperlinkLabel),
        propertyChanged: OnMessageSpansChanged);

    public List<SpanLabel> LabelSpans
    {
        get => (List<SpanLabel>)GetValue(LabelSpansProperty);
        set => SetValue(LabelSpansProperty, value);
    }

    /// <summary>
    /// Rebuilds the label's content each time the bound list is replaced, choosing formatted text
    /// or plain text.
    /// </summary>
    private static void OnMessageSpansChanged(BindableObject bindable, object oldValue, object newValue)
    {
        if (bindable is HyperlinkLabel label)
        {
            var spanList = newValue as List<SpanLabel>;

            // Drops spans left over from a previous list. The null checks cover a label that has
            // never had formatted text.
            label.FormattedText?.Spans?.Clear();

            if (spanList != null)
            {
                var hasUrl = spanList.Any(x => x.IsUrl);

                if (hasUrl)
                {
                    label.FormattedText = LabelLinksUtil.BuildFormattedString(spanList, true);
                    return;
                }
            }

            // Reached when the list is null or has no URL items. For values "hi" and "there" this
            // gives "hi there", and a null list gives an empty string.
            label.Text = string.Join(" ", spanList?.Select(x => x.Value) ?? []);
        }
    }
}

public class HyperlinkSpan : Span
{
    public static readonly BindableProperty UrlProperty = BindableProperty.Create(
        nameof(Url),
        typeof(string),
        typeof(HyperlinkSpan),
        propertyChanged: OnUrlChanged);

    public string Url
    {
        get => (string)GetValue(UrlProperty);
        set => SetValue(UrlProperty, value);
    }

    private bool _enableHyperlink;
    public bool EnableHyperlink
    {
        get => _enableHyperlink;
        set
        {
            // Restyling runs only on a real change. This property is a plain field, not bindable,
            // so only this setter triggers it.
            if (_enableHyperlink != value)
            {
                _enableHyperlink = value;
                UpdateHyperlinkState();
            }
        }
    }

    /// <summary>
    /// Each read creates a new RelayCommand bound to this span.
    /// </summary>
    public ICommand OpenUriCommand => new RelayCommand(OnOpenUriCommand);

    public Color UrlColor => Colors.Blue;

    private static void OnUrlChanged(BindableObject bindable, object oldValue, object newValue)
    {
        if (bindable is HyperlinkSpan span)
        {
            span.UpdateHyperlinkState();
        }
    }

    private void UpdateHyperlinkState()
    {
        if (EnableHyperlink && !string.IsNullOrWhiteSpace(Url))
        {
            TextDecorations = TextDecorations.Underline;
            TextColor = UrlColor;

            // Clearing first keeps repeated updates from stacking several tap recognizers on the
            // same span.
            GestureRecognizers.Clear();
            GestureRecognizers.Add(new TapGestureRecognizer
            {
                Command = OpenUriCommand,
            });
        }
        else
        {
            TextDecorations = TextDecorations.None;
            // Uses the app theme at the moment this runs to pick the resource key for the normal
            // text color.
            TextColor = Application.Current.RequestedTheme == AppTheme.Dark ? ColorUtil.GetColorFromResource("TextPrimaryDark") : ColorUtil.GetColorFromResource("TextPrimaryLight");
            GestureRecognizers.Clear();
        }
    }

    /// <summary>
    /// Any exception from adding the scheme or opening the URL is discarded, so a failed tap has no
    /// visible effect.
    /// </summary>
    private void OnOpenUriCommand()
    {
        try
        {
            var url = LabelLinksUtil.EnsureUrlScheme(Url);

            CommonPlatformsUtil.TryOpenInPlatformWebview(url);
        }
        catch { }
    }
}
