/*
 * Declares two public handler types for chip events: one for chip generation and one for other
 * chip events, each receiving the sender and its own event-args type.
 */
using Microsoft.Maui.Controls;
using DevExpress.Maui.Editors.Native;
using DevExpress.Maui.Editors.Internal;
using DevExpress.Maui.Editors.Themes;
using DevExpress.Maui.Core.Internal;
using Microsoft.Maui.Graphics;
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Native;
using Microsoft.Maui.Controls.Shapes;
using DevExpress.Maui.Common.Extensions.Logger;
using DevExpress.Maui.Core.Internal.Logger;
using DevExpress.Mvvm.Native;
namespace DevExpress.Maui.Editors {
	public delegate void ChipGenerationEventHandler(object sender, ChipGenerationEventArgs e);
	public delegate void ChipEventHandler(object sender, ChipEventArgs e);
}
