/*
 * Converts a MAUI Thickness to UIKit insets, reordering the sides into UIKit's top, left, bottom,
 * right order.
 */
using System;
using Microsoft.Maui;
using UIKit;

namespace DevExpress.Maui.Core.iOS.Internal {
	public static class UIEdgeInsetsExtensions {
		public static UIEdgeInsets ToUIEdgeInsets(this Thickness thickness) {
			return new UIEdgeInsets((nfloat)thickness.Top, (nfloat)thickness.Left, (nfloat)thickness.Bottom, (nfloat)thickness.Right);
		}
	}
}
