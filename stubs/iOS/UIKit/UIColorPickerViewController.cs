// Stand-in for UIKit.UIColorPickerViewController (iOS SDK): the system color picker. Setting
// SelectedColor tells the delegate, as picking a color does.
using Foundation;
using ObjCRuntime;

namespace UIKit {
	[Register ("UIColorPickerViewController", true)]
	public class UIColorPickerViewController : UIViewController {
		UIColor selectedColor = UIColor.White;

		public UIColorPickerViewController () { }
		protected UIColorPickerViewController (NSObjectFlag t) : base (t) { }
		protected internal UIColorPickerViewController (NativeHandle handle) : base (handle) { }

		public virtual IUIColorPickerViewControllerDelegate Delegate { get; set; }
		public virtual bool SupportsAlpha { get; set; } = true;

		public virtual UIColor SelectedColor {
			get => selectedColor;
			// The delegate hears of this only once the view is loaded and only if it derives from
			// UIColorPickerViewControllerDelegate, with continuously false; UIKit tells the
			// delegate of the user's picks, not of this setter.
			set {
				selectedColor = value;
				if (IsViewLoaded && Delegate is UIColorPickerViewControllerDelegate d)
					d.DidSelectColor (this, value, false);
			}
		}
	}

	[Protocol (Name = "UIColorPickerViewControllerDelegate")]
	public interface IUIColorPickerViewControllerDelegate : INativeObject, IDisposable {
	}

	[Register ("UIColorPickerViewControllerDelegate", false)]
	[Model]
	public class UIColorPickerViewControllerDelegate : NSObject, IUIColorPickerViewControllerDelegate {
		public UIColorPickerViewControllerDelegate () : base (NSObjectFlag.Empty) { IsDirectBinding = false; InitializeHandle (NativeHandle.Zero, "init"); }
		protected UIColorPickerViewControllerDelegate (NSObjectFlag t) : base (t) { }
		protected internal UIColorPickerViewControllerDelegate (NativeHandle handle) : base (handle) { }

		[Export ("colorPickerViewController:didSelectColor:continuously:")]
		public virtual void DidSelectColor (UIColorPickerViewController viewController, UIColor color, bool continuously) { }

		[Export ("colorPickerViewControllerDidFinish:")]
		public virtual void DidFinish (UIColorPickerViewController viewController) { }
	}
}
