/*
 * Converts a MAUI Thickness to UIKit UIEdgeInsets, passing its sides in the constructor's top,
 * left, bottom, right order.
 */
using System.Runtime.InteropServices;
using UIKit;
using Microsoft.Maui;


namespace DevExpress.Maui.DataGrid.iOS.Internal;
public static class UIEdgeInsetsExtensions {
    public static UIEdgeInsets ToUIEdgeInsets(this Thickness thickness) {
        return new UIEdgeInsets((NFloat)thickness.Top, (NFloat)thickness.Left, (NFloat)thickness.Bottom, (NFloat)thickness.Right);
    }
}
