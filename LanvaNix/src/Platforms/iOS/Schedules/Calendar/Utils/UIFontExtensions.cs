/*
 * Converts a font to the system rounded design at the same point size.
 */
using UIKit;

namespace LanvaNix.Platforms.iOS.Schedules.Calendar.Utils;

public static class UIFontExtensions
{
    public static UIFont Rounded(this UIFont font)
    {
        var descriptor = font.FontDescriptor.CreateWithDesign(UIFontDescriptorSystemDesign.Rounded);
        // Falls back to the original font when no rounded variant exists.
        if (descriptor == null)
        {
            return font;
        }
        
        return UIFont.FromDescriptor(descriptor, font.PointSize);
    }
}
