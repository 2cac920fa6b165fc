using System.Diagnostics.CodeAnalysis;
using ObjCRuntime;
using Foundation;
using UIKit;
using DevExpress.iOS.Core;

namespace DevExpress.iOS.Editors {
	// @interface DXPasswordEdit : DXTextEditBase
	[BaseType (typeof(DXTextEditBase))]
	[Register ("DXPasswordEdit", true)]
	interface DXPasswordEdit {
		// @property (nonatomic, strong) UIImage * passwordHideImage;
		[Export ("passwordHideImage", ArgumentSemantic.Strong)]
		UIImage PasswordHideImage { get; set; }

		// @property (nonatomic, strong, readonly) DXIconSettings * passwordIcon;
		[Export ("passwordIcon", ArgumentSemantic.Strong)]
		DXIconSettings PasswordIcon { get; }

		// @property (nonatomic) DXIconMode passwordIconVisibility;
		[Export ("passwordIconVisibility", ArgumentSemantic.Assign)]
		DXIconMode PasswordIconVisibility { get; set; }

		// @property (nonatomic, strong) UIImage * passwordShowImage;
		[Export ("passwordShowImage", ArgumentSemantic.Strong)]
		UIImage PasswordShowImage { get; set; }

		// @property (nonatomic) BOOL showPassword;
		[Export ("showPassword")]
		bool ShowPassword { get; set; }
	}
}
