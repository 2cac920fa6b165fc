/*
 * Public read-only layout result: overall and label text sizes plus a Rect frame for each editor
 * part, from the box down to the icons.
 */
using Microsoft.Maui;
using Microsoft.Maui.Graphics;
namespace DevExpress.Maui.Editors.Internal {
	public interface IEditorLayout {
		Size FullBounds { get; }
		Size LabelTextSize { get; }
		Rect BoxFrame { get; }
		Rect ContentFrame { get; }
		Rect LabelFrame { get; }
		Rect LabelAsPlaceholderFrame { get; }
		Rect InternalEditorFrame { get; }
		Rect BottomTextAreaFrame { get; }
		Rect CharCounterAreaFrame { get; }
		Rect LeadingIconFrame { get; }
		Rect TrailingIconFrame { get; }
	}
}
