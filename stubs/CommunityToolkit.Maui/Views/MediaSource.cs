// Stand-in for CommunityToolkit.Maui.Views.MediaSource (CommunityToolkit.Maui.MediaElement): where a media
// element's media comes from.
using System.ComponentModel;
using System.Globalization;

namespace CommunityToolkit.Maui.Views;

[TypeConverter(typeof(MediaSourceConverter))]
public abstract class MediaSource
{
    public static MediaSource? FromUri(Uri? uri) => uri is null ? null : new UriMediaSource { Uri = uri };

    public static MediaSource? FromUri(string? uri) =>
        string.IsNullOrWhiteSpace(uri) ? null : FromUri(new Uri(uri, UriKind.RelativeOrAbsolute));

    /// <summary>
    /// Every non-blank string becomes a UriMediaSource here, whereas the toolkit turns strings that
    /// are not absolute non-file URIs into file sources.
    /// </summary>
    public static implicit operator MediaSource?(string? source) => FromUri(source);

    public static implicit operator MediaSource?(Uri? uri) => FromUri(uri);
}

public sealed class UriMediaSource : MediaSource
{
    public Uri? Uri { get; init; }

    public override string ToString() => Uri?.ToString() ?? string.Empty;
}

/// <summary>Lets XAML and bindings give a media source as a string.</summary>
public sealed class MediaSourceConverter : TypeConverter
{
    public override bool CanConvertFrom(ITypeDescriptorContext? context, Type sourceType) =>
        sourceType == typeof(string) || sourceType == typeof(Uri) || base.CanConvertFrom(context, sourceType);

    public override object? ConvertFrom(ITypeDescriptorContext? context, CultureInfo? culture, object value) => value switch
    {
        string s => MediaSource.FromUri(s),
        Uri u => MediaSource.FromUri(u),
        _ => base.ConvertFrom(context, culture, value)
    };
}
