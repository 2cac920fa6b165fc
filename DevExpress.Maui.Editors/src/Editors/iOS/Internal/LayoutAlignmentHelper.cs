/*
 * Maps a MAUI LayoutAlignment to the DevExpress iOS vertical alignment, throwing for values it
 * does not recognize.
 */
using System;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
namespace DevExpress.Maui.Editors.iOS.Internal {
  internal static class LayoutAlignmentHelper {
    internal static DevExpress.iOS.Editors.DXVerticalAlignment ToDXVerticalAlignment(this LayoutAlignment alignment) {
      switch(alignment) {
        case LayoutAlignment.Start: return DevExpress.iOS.Editors.DXVerticalAlignment.Top;
        case LayoutAlignment.End: return DevExpress.iOS.Editors.DXVerticalAlignment.Bottom;
        case LayoutAlignment.Center: return DevExpress.iOS.Editors.DXVerticalAlignment.Center;
        // Vertical alignment has no fill option, so Fill is shown centered, the same as Center.
        case LayoutAlignment.Fill: return DevExpress.iOS.Editors.DXVerticalAlignment.Center;
        // Any other value raises ArgumentException with the parameter name "alignment".
        default: throw new ArgumentException("Cannot convert the specified 'LayoutAlignment' value.", "alignment");
      }
    }
  }
}
