/*
 * Converts CoreGraphics sizes and rectangles to MAUI Size and Rect, and wraps a native
 * DXTextEditBase so that its layout metrics can be read through IEditorLayout. Every wrapper
 * property reads the native layout at the moment of access and converts it, so nothing is cached.
 */
using CoreGraphics;
using Microsoft.Maui.Graphics;
using DevExpress.iOS.Editors;
namespace DevExpress.Maui.Editors.iOS.Internal {
  public static class NativeToSharedExtensions {
    /// <summary>
    /// The CoreGraphics components become the doubles used by MAUI, with no change in value.
    /// </summary>
    public static Size ToMaui(this CGSize nativeSize) => new Size(nativeSize.Width, nativeSize.Height);
    public static Rect ToMaui(this CGRect nativeRect) => new Rect(nativeRect.X, nativeRect.Y, nativeRect.Width, nativeRect.Height);
  }
  internal class NativeEditorLayoutWrapper : Maui.Editors.Internal.IEditorLayout {
    /// <summary>
    /// Init-only, so the wrapper stays tied to the edit it was built for.
    /// </summary>
    DXTextEditBase EditBase { get; init; }
    public NativeEditorLayoutWrapper(DXTextEditBase editBase) {
      EditBase = editBase;
    }
    /// <summary>
    /// Each access reads EditBase.Layout again, so the result matches the native layout at call
    /// time.
    /// </summary>
    public Size FullBounds => EditBase.Layout.FullBounds.ToMaui();
    public Size LabelTextSize => EditBase.Layout.LabelTextSize.ToMaui();
    public Rect BoxFrame => EditBase.Layout.BoxFrame.ToMaui();
    public Rect ContentFrame => EditBase.Layout.ContentFrame.ToMaui();
    public Rect LabelFrame => EditBase.Layout.LabelFrame.ToMaui();
    public Rect LabelAsPlaceholderFrame => EditBase.Layout.LabelAsPlaceholderFrame.ToMaui();
    public Rect InternalEditorFrame => EditBase.Layout.InternalEditorFrame.ToMaui();
    public Rect BottomTextAreaFrame => EditBase.Layout.BottomTextAreaFrame.ToMaui();
    public Rect CharCounterAreaFrame => EditBase.Layout.CharCounterAreaFrame.ToMaui();
    public Rect LeadingIconFrame => EditBase.Layout.LeadingIconFrame.ToMaui();
    public Rect TrailingIconFrame => EditBase.Layout.TrailingIconFrame.ToMaui();
  }
}
