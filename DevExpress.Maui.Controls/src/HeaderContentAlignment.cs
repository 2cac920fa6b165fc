/*
 * Byte-backed enum of three alignments for header content: Start, End and Center.
 */
using Microsoft.Maui.Controls;
using DevExpress.Maui.Controls.Internal;
using Microsoft.Maui.Graphics;
using DevExpress.Maui.Core.Internal;
using FontAttributes = Microsoft.Maui.Controls.FontAttributes;

namespace DevExpress.Maui.Controls {
	public enum HeaderContentAlignment : byte {
		Start,
		End,
		Center
	}
}
