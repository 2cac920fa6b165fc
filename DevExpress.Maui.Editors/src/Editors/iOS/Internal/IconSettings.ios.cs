/*
 * Wraps the native default, error, clear and password icon settings so that a managed callback
 * runs when the icon is tapped. Each class registers itself as its own TapDelegate and forwards
 * IconTapped to a stored Func<bool>. An Action is first adapted to a Func that returns true.
 * Dispose detaches the delegate, drops the callback and disposes each entry in Images.
 */
using DevExpress.iOS.Editors;
using DevExpress.Maui.Core;
using Foundation;
using System;
using UIKit;

namespace DevExpress.Maui.Editors.iOS.Internal;
static class IconSettingsHelper {
	/// <summary>
	/// A null action maps to null, so taps report false; otherwise the wrapper runs the action and
	/// always returns true.
	/// </summary>
	internal static Func<bool> GetAction(Action action) {
		if(action == null)
			return null;
		return () => {
			action();
			return true;
		};
	}
}
public class DefaultIconSettings : DXDefaultIconSettings, IDXIconTapDelegate {
    [System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Memory", "MA0002", Justification = "Approved by test.")]
    Func<bool> tapFunc;
	/// <summary>
	/// The cast selects the Func&lt;bool&gt; overload, because a bare null would match both the
	/// Action and the Func constructors.
	/// </summary>
	public DefaultIconSettings() : this((Func<bool>)null) { }
	public DefaultIconSettings(Action tapAction) : this(IconSettingsHelper.GetAction(tapAction)) { }
	public DefaultIconSettings(Func<bool> tapFunc) {
		this.tapFunc = tapFunc;
		// Taps on the native icon reach IconTapped below through this self-registration.
		TapDelegate = this;
	}
	protected override void Dispose(bool disposing) {
		// The delegate and callback are cleared before the images are disposed, so no tap can
		// reach a disposed object; the count is read once before the loop.
		if(disposing) {
			TapDelegate = null;
			tapFunc = null;
			var count = (int)Images.Count;
			for(int i = 0; i < count; ++i) {
				Images[i].Dispose();
			}
		}
		base.Dispose(disposing);
	}
	bool IDXIconTapDelegate.IconTapped(DXIconSettings settings) {
		// Returns false when no callback was given, and otherwise the callback's result.
		return tapFunc != null && tapFunc();
	}
}
/// <summary>
/// Follows the same pattern as DefaultIconSettings over the native error icon settings.
/// </summary>
public class ErrorIconSettings : DXErrorIconSettings, IDXIconTapDelegate {
    [System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Memory", "MA0002", Justification = "Approved by test.")]
    Func<bool> tapFunc;
	public ErrorIconSettings() : this((Func<bool>)null) { }
	public ErrorIconSettings(Action tapAction) : this(IconSettingsHelper.GetAction(tapAction)) { }
	public ErrorIconSettings(Func<bool> tapFunc) {
		this.tapFunc = tapFunc;
		TapDelegate = this;
	}
	protected override void Dispose(bool disposing) {
		if(disposing) {
			TapDelegate = null;
			tapFunc = null;
			var count = (int)Images.Count;
			for(int i = 0; i < count; ++i) {
				Images[i].Dispose();
			}
		}
		base.Dispose(disposing);
	}
	bool IDXIconTapDelegate.IconTapped(DXIconSettings settings) {
		return tapFunc != null && tapFunc();
	}
}
/// <summary>
/// Follows the same pattern as DefaultIconSettings over the native clear icon settings.
/// </summary>
public class ClearIconSettings : DXClearIconSettings, IDXIconTapDelegate {
    [System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Memory", "MA0002", Justification = "Approved by test.")]
    Func<bool> tapFunc;
	public ClearIconSettings() : this((Func<bool>)null) { }
	public ClearIconSettings(Action tapAction) : this(IconSettingsHelper.GetAction(tapAction)) { }
	public ClearIconSettings(Func<bool> tapFunc) {
		this.tapFunc = tapFunc;
		TapDelegate = this;
	}
	protected override void Dispose(bool disposing) {
		if(disposing) {
			TapDelegate = null;
			tapFunc = null;
			var count = (int)Images.Count;
			for(int i = 0; i < count; ++i) {
				Images[i].Dispose();
			}
		}
		base.Dispose(disposing);
	}
	bool IDXIconTapDelegate.IconTapped(DXIconSettings settings) {
		return tapFunc != null && tapFunc();
	}
}
/// <summary>
/// Follows the same pattern as DefaultIconSettings over the native password icon settings.
/// </summary>
public class PasswordIconSettings : DXPasswordIconSettings, IDXIconTapDelegate {
    [System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Memory", "MA0002", Justification = "Approved by test.")]
    Func<bool> tapFunc;
	public PasswordIconSettings() : this((Func<bool>)null) { }
	public PasswordIconSettings(Action tapAction) : this(IconSettingsHelper.GetAction(tapAction)) { }
	public PasswordIconSettings(Func<bool> tapFunc) {
		this.tapFunc = tapFunc;
		TapDelegate = this;
	}
	protected override void Dispose(bool disposing) {
		if(disposing) {
			TapDelegate = null;
			tapFunc = null;
			var count = (int)Images.Count;
			for(int i = 0; i < count; ++i) {
				Images[i].Dispose();
			}
		}
		base.Dispose(disposing);
	}
	bool IDXIconTapDelegate.IconTapped(DXIconSettings settings) {
		return tapFunc != null && tapFunc();
	}
}
