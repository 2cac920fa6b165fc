/*
 * Extends the native search icon settings; the object is its own tap delegate and sends taps to an
 * optional Func<bool>. Dispose removes the delegate, drops the callback and disposes all images.
 */
using DevExpress.iOS.Editors;
using System;
using System.Diagnostics.CodeAnalysis;
namespace DevExpress.Maui.Editors.iOS.Internal {
  public class SearchIconSettings : DXSearchIconSettings, IDXIconTapDelegate {
    [UnconditionalSuppressMessage("Memory", "MA0002", Justification = "Approved by test.")]
    Func<bool> tapFunc;
    /// <summary>
    /// Without a callback every tap yields false.
    /// </summary>
    public SearchIconSettings() : this((Func<bool>)null) { }
    /// <summary>
    /// IconSettingsHelper.GetAction converts the Action into the Func&lt;bool&gt; stored below.
    /// </summary>
    public SearchIconSettings(Action tapAction) : this(IconSettingsHelper.GetAction(tapAction)) { }
    public SearchIconSettings(Func<bool> tapFunc) {
      this.tapFunc = tapFunc;
      // The object sets itself as the delegate.
      TapDelegate = this;
    }
    protected override void Dispose(bool disposing) {
      if(disposing) {
        // Clearing the delegate and callback before base disposal releases the self-reference.
        TapDelegate = null;
        tapFunc = null;
        foreach(var image in Images) image.Dispose();
      }
      base.Dispose(disposing);
    }
    /// <summary>
    /// Returns the callback's result, or false when there is none.
    /// </summary>
    bool IDXIconTapDelegate.IconTapped(DXIconSettings settings) => (tapFunc != null && tapFunc());
  }
}
