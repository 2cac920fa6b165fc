// Stand-in for Microsoft.Maui.Controls.Platform.FontExtensions (MAUI iOS): a MAUI font as a UIFont.
using UIKit;

namespace Microsoft.Maui.Controls.Platform;

public static class FontExtensions
{
    /// <summary>
    /// The named family at the font's size (the system font when no family is named or it is
    /// unknown); bold fonts take the bold system font. Size 0 means the label size.
    /// </summary>
    public static UIFont ToUIFont(this Font font, IFontManager fontManager)
    {
        nfloat size = font.Size > 0 ? (nfloat)font.Size : UIFont.LabelFontSize;
        if (font.Weight >= FontWeight.Bold && string.IsNullOrEmpty(font.Family))
            return UIFont.BoldSystemFontOfSize(size);
        return UIFont.FromName(font.Family, size) ?? UIFont.SystemFontOfSize(size);
    }
}
