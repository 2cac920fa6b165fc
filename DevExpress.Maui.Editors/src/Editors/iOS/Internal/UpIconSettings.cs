/*
 * Extends the native up icon settings and acts as its own tap delegate, forwarding taps to an
 * optional Func<bool>. Dispose detaches the delegate, drops the callback and disposes the images.
 */
using DevExpress.iOS.Editors;
using System;
using System.Diagnostics.CodeAnalysis;
namespace DevExpress.Maui.Editors.iOS.Internal {
  public class UpIconSettings : DXUpIconSettings, IDXIconTapDelegate {
    [UnconditionalSuppressMessage("Memory", "MA0002", Justification = "Approved by test.")]
    Func<bool> tapFunc;
    /// <summary>
    /// With a null callback, every tap returns false.
    /// </summary>
    public UpIconSettings() : this((Func<bool>)null) { }
    /// <summary>
    /// IconSettingsHelper.GetAction wraps the Action into the stored Func&lt;bool&gt;.
    /// </summary>
    public UpIconSettings(Action tapAction) : this(IconSettingsHelper.GetAction(tapAction)) { }
    public UpIconSettings(Func<bool> tapFunc) {
      this.tapFunc = tapFunc;
      // Native taps come back to this object's IconTapped.
      TapDelegate = this;
    }
    protected override void Dispose(bool disposing) {
      if(disposing) {
        // The self-delegate and callback are cleared before base disposal.
        TapDelegate = null;
        tapFunc = null;
        foreach(var image in Images) image.Dispose();
      }
      base.Dispose(disposing);
    }
    /// <summary>
    /// Returns the callback's result, or false if none is set.
    /// </summary>
    bool IDXIconTapDelegate.IconTapped(DXIconSettings settings) => (tapFunc != null && tapFunc());
  }
}
