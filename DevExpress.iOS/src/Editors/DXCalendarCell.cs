using ObjCRuntime;
using Foundation;
using UIKit;
using CoreGraphics;
namespace DevExpress.iOS.Editors {
	// @interface DXCalendarCell : UIControl
	[BaseType (typeof(UIControl))]
	[DisableDefaultCtor]
	interface DXCalendarCell {
		// @property UIColor * _Nonnull textColor;
		[Export ("textColor", ArgumentSemantic.Retain)]
		UIColor TextColor { get; set; }

		// @property NSString * _Nullable text;
		[NullAllowed, Export ("text", ArgumentSemantic.Retain)]
		NSString Text { get; set; }

		// @property BOOL isCircleBackground;
		[Export ("isCircleBackground")]
		bool isCircleBackground { get; set; }

		// @property UIEdgeInsets contentPadding;
		[Export ("contentPadding", ArgumentSemantic.Assign)]
		UIEdgeInsets ContentPadding { get; set; }

		// @property UIFont * _Nullable font;
		[NullAllowed, Export ("font", ArgumentSemantic.Retain)]
		UIFont Font { get; set; }

		// @property BOOL isEllipseVisible;
		[Export ("isEllipseVisible")]
		bool IsEllipseVisible { [Bind ("isEllipseVisible")] get; set; }

		// @property UIColor * _Nonnull ellipseBackgroundColor;
		[Export ("ellipseBackgroundColor", ArgumentSemantic.Retain)]
		UIColor EllipseBackgroundColor { get; set; }

		// @property UIColor * _Nonnull pressedEllipseBackgroundColor;
		[Export ("pressedEllipseBackgroundColor", ArgumentSemantic.Retain)]
		UIColor PressedEllipseBackgroundColor { get; set; }

		// -(instancetype _Nonnull)init;
		[Export ("init")]
		NativeHandle Constructor ();

		/// <summary>
		/// Only initWithCoder: is marked designated, so a subclass that adds its own initializer
		/// must chain to it or to init; DisableDefaultCtor removes the generated parameterless
		/// constructor, leaving these two as the only ways to create a cell.
		/// </summary>
		[DesignatedInitializer]
		// -(instancetype _Nonnull)initWithCoder:(NSCoder * _Nonnull)coder;
		[Export ("initWithCoder:")]
		NativeHandle Constructor (NSCoder coder);
	}
}
