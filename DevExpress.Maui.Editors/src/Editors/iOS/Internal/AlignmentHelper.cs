/*
 * Extension methods that map MAUI TextAlignment values to UIKit horizontal alignment and to
 * DevExpress iOS vertical alignment. Each accepts Start, Center or End and throws for any other
 * value.
 */
using System;
using Microsoft.Maui;
using UIKit;
namespace DevExpress.Maui.Editors.iOS.Internal {
  internal static class AlignmentHelper {
    public static UITextAlignment ToUITextAlignment(this TextAlignment alignment) {
      switch(alignment) {
        // Start maps to a fixed Left, not to UIKit's natural alignment, so it does not flip in
        // right-to-left layouts.
        case TextAlignment.Start: return UITextAlignment.Left;
        case TextAlignment.Center: return UITextAlignment.Center;
        case TextAlignment.End: return UITextAlignment.Right;
        // Any value outside the three handled cases raises ArgumentException with the parameter
        // name "alignment".
        default: throw new ArgumentException("Cannot convert the specified 'TextAlignment' value.", "alignment");
      }
    }
    /// <summary>
    /// For the vertical axis, Start means top and End means bottom.
    /// </summary>
    public static DevExpress.iOS.Editors.DXVerticalAlignment ToDXVerticalAlignment(this TextAlignment alignment) {
      switch(alignment) {
        case TextAlignment.Start: return DevExpress.iOS.Editors.DXVerticalAlignment.Top;
        case TextAlignment.Center: return DevExpress.iOS.Editors.DXVerticalAlignment.Center;
        case TextAlignment.End: return DevExpress.iOS.Editors.DXVerticalAlignment.Bottom;
        default: throw new ArgumentException("Cannot convert the specified 'TextAlignment' value.", "alignment");
      }
    }
  }
}
