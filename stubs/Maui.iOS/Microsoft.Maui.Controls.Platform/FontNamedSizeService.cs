// Stand-in for MAUI's iOS FontNamedSizeService (Microsoft.Maui.Controls, iOS): the point sizes iOS gives the named font sizes ("Medium", "Large", ...).
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;

namespace Microsoft.Maui.Controls.Platform;

public class FontNamedSizeService : IFontNamedSizeService
{
    public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => size switch
    {
        NamedSize.Default => typeof(Button).IsAssignableFrom(targetElementType) ? 15 : 17,
        NamedSize.Micro => 12,
        NamedSize.Small => 14,
        NamedSize.Medium => 17,
        NamedSize.Large => 22,
        NamedSize.Body => 17,
        NamedSize.Caption => 12,
        NamedSize.Header => 17,
        NamedSize.Subtitle => 15,
        NamedSize.Title => 28,
        _ => 17
    };
}
