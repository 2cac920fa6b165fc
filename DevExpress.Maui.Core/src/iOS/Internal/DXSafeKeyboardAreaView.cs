/*
 * Tracks the on-screen keyboard for a view and reports its height minus the part of the screen
 * below this view. The observers for the keyboard will-show and will-hide notifications are
 * replaced each time the view moves to a window, and they are dropped when it leaves one or is
 * disposed. The listener is held only through a weak reference, so this view does not keep it
 * alive. It is called on every show, every hide and every change of the bottom inset.
 */
using DevExpress.Maui.Core.Internal;
using System.Runtime.InteropServices;
using System.Diagnostics.CodeAnalysis;
namespace DevExpress.Maui.Core.iOS.Internal;

public class DXSafeKeyboardAreaView : PView {
	[UnconditionalSuppressMessage("Memory", "MA0002", Justification = "Approved by memory test")]
	NSObject willShowNotificationToken;
	[UnconditionalSuppressMessage("Memory", "MA0002", Justification = "Approved by memory test")]
	NSObject willHideNotificationToken;
	/// <summary>
	/// These defaults of 200 apply until the first will-show notification supplies the keyboard
	/// frame height.
	/// </summary>
	public NFloat KeyboardHeight { get; set; } = 200;
	public bool IsKeyboardVisible { get; set; } = false;
	public NFloat LastSafeAreaBottomInset { get; set; } = 0;
	NFloat KeyboardFullHeight { get; set; } = 200;
	WeakReference keyboardHeightChangedListenerRef;
	IKeyboardHeightChangedListener KeyboardHeightChangedListener {
		get {
			return keyboardHeightChangedListenerRef?.Target as IKeyboardHeightChangedListener;
		}
	}
	public override void MovedToWindow() {
		base.MovedToWindow();
		if (willShowNotificationToken != null) {
			willShowNotificationToken?.Dispose();
			willShowNotificationToken = null;
		}
		if (willHideNotificationToken != null) {
			willHideNotificationToken?.Dispose();
			willHideNotificationToken = null;
		}
		if (Window != null) {
			willShowNotificationToken = NSNotificationCenter.DefaultCenter.AddObserver(UIKeyboard.WillShowNotification, OnKeyboardWillShow);
			willHideNotificationToken = NSNotificationCenter.DefaultCenter.AddObserver(UIKeyboard.WillHideNotification, OnKeyboardWillHide);
		}
	}
	public override void LayoutSubviews() {
		base.LayoutSubviews();
		if (Window != null) {
			var viewYPosition = Window?.ConvertPointFromView(new CGPoint(0, Bounds.Bottom), this).Y ?? 0;
			// The inset is the distance from this view's bottom edge to the window's bottom. A
			// window bottom of 844 and a view bottom at 810 give 34, so a 300-point keyboard
			// yields KeyboardHeight 266.
			var safeAreaBottomInset = Window.Frame.Bottom - viewYPosition;
			// Only a changed inset recomputes the height and notifies the listener, so ordinary
			// layout passes do not trigger callbacks.
			if (safeAreaBottomInset != LastSafeAreaBottomInset) {
				LastSafeAreaBottomInset = safeAreaBottomInset;
				KeyboardHeight = KeyboardFullHeight - LastSafeAreaBottomInset;
				RaiseKeyboardHeightChanged();
			}
		}
	}
	protected override void Dispose(bool disposing) {
		willShowNotificationToken?.Dispose();
		willShowNotificationToken = null;
		willHideNotificationToken?.Dispose();
		willHideNotificationToken = null;
		base.Dispose(disposing);
	}
	/// <summary>
	/// Null clears the listener. Otherwise it is kept weakly, and once it is collected the getter
	/// returns null and notifications stop.
	/// </summary>
	internal void SetKeyboardHeightChangedListener(IKeyboardHeightChangedListener keyboardHeightChangedListener) {
		if (keyboardHeightChangedListener == null) {
			this.keyboardHeightChangedListenerRef = null;
			return;
		}
		this.keyboardHeightChangedListenerRef = new WeakReference(keyboardHeightChangedListener);
	}
	void OnKeyboardWillShow(NSNotification notification) {
		var info = UIKeyboard.FrameEndFromNotification(notification);
		// The inset is refreshed before the subtraction, so the height reflects where the view
		// sits now even if no layout has run since it moved.
		if (Window != null) {
			var viewYPosition = Window?.ConvertPointFromView(new CGPoint(0, Bounds.Bottom), this).Y ?? 0;
			LastSafeAreaBottomInset = Window.Frame.Bottom - viewYPosition;
		}
		KeyboardFullHeight = info.Height;
		KeyboardHeight = KeyboardFullHeight - LastSafeAreaBottomInset;
		IsKeyboardVisible = true;
		RaiseKeyboardHeightChanged();
	}
	void OnKeyboardWillHide(NSNotification notification) {
		var info = UIKeyboard.FrameEndFromNotification(notification);
		// Only the visibility flag changes here; KeyboardHeight keeps its last value.
		IsKeyboardVisible = false;
		RaiseKeyboardHeightChanged();
	}
	void RaiseKeyboardHeightChanged() {
		KeyboardHeightChangedListener?.OnKeyboardHeightChanged();
	}
}
