using System.Diagnostics.CodeAnalysis;
using Foundation;
using UIKit;
using CoreGraphics;
using ObjCRuntime;

namespace DevExpress.iOS.Editors {
	// @interface DXIconSettings : NSObject
	[BaseType (typeof(NSObject))]
	interface DXIconSettings
	{
		// @property (nonatomic, strong) UIColor * _Nullable iconColor;
		[NullAllowed, Export ("iconColor", ArgumentSemantic.Strong)]
		UIColor IconColor { get; set; }

		// @property (nonatomic) int imageIndex;
		[Export ("imageIndex")]
		int ImageIndex { get; set; }

		// @property (nonatomic, strong) NSArray<UIImage *> * _Nonnull images;
		[Export ("images", ArgumentSemantic.Strong)]
		NSArray<UIImage> Images { get; }

		// @property (nonatomic, strong) UIColor * _Nullable pressedIconColor;
		[NullAllowed, Export ("pressedIconColor", ArgumentSemantic.Strong)]
		UIColor PressedIconColor { get; set; }

		// @property (nonatomic, strong) id<DXIconTapDelegate> _Nullable tapDelegate;
		[NullAllowed, Export ("tapDelegate", ArgumentSemantic.Strong)]
		IDXIconTapDelegate TapDelegate { get; set; }

		// @property (nonatomic, strong) UIColor * _Nullable disabledIconColor;
		[NullAllowed, Export ("disabledIconColor", ArgumentSemantic.Strong)]
		UIColor DisabledIconColor { get; set; }

		// @property (nonatomic, strong) UIColor * _Nullable focusedIconColor;
		[NullAllowed, Export ("focusedIconColor", ArgumentSemantic.Strong)]
		UIColor FocusedIconColor { get; set; }

		// @property (nonatomic, strong) UIColor * _Nullable selectedDisabledIconColor;
		[NullAllowed, Export ("selectedDisabledIconColor", ArgumentSemantic.Strong)]
		UIColor SelectedDisabledIconColor { get; set; }

		// -(void)addImage:(UIImage * _Nonnull)image;
		[Export ("addImage:")]
		void AddImage (UIImage image);

		// -(void)removeAllImages;
		[Export ("removeAllImages")]
		void RemoveAllImages ();

		// -(void)removeImage:(UIImage * _Nonnull)image;
		[Export ("removeImage:")]
		void RemoveImage (UIImage image);

		// -(void)removeImageAtIndex:(unsigned int)index;
		[Export ("removeImageAtIndex:")]
		void RemoveImageAtIndex (uint index);

		// -(void)replaceImageAtIndex:(unsigned int)index withNewImage:(UIImage * _Nullable)image;
		[Export ("replaceImageAtIndex:withNewImage:")]
		void ReplaceImage (uint index, [NullAllowed] UIImage image);
	}

	/// <summary>
	/// This empty interface is required by the binding generator. It fills in the protocol members
	/// from DXIconTapDelegate below, and TapDelegate is typed against it, so removing or renaming
	/// it breaks that property. Any class that implements the protocol can then be assigned, not
	/// only subclasses of the model class. The tapDelegate property is retained strongly, so a
	/// delegate that holds a reference back to its DXIconSettings forms a retain cycle and neither
	/// object is freed until one reference is cleared. IconTapped is required, and each tap passes
	/// in the settings instance that was tapped.
	/// </summary>
	interface IDXIconTapDelegate { }

	// @protocol DXIconTapDelegate <NSObject>
	[Model]
	[BaseType (typeof(NSObject))]
	[Protocol (Name = "DXIconTapDelegate")]
	interface DXIconTapDelegate
	{
		// @required -(BOOL)iconDidTap:(DXIconSettings * _Nonnull)settings;
		[Abstract]
		[Export ("iconDidTap:")]
		bool IconTapped (DXIconSettings settings);
	}
}
