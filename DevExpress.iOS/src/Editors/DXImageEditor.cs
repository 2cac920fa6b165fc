using DevExpress.iOS.Editors;
using Foundation;
using ObjCRuntime;
using System;
using UIKit;
using CoreGraphics;
namespace DevExpress.iOS.Editors {
	// @interface DXImageEditor : UIView
	[BaseType (typeof(UIView))]
	interface DXImageEditor {
		// -(CGRect)calculateCropTransformation;
		[Export ("calculateCropTransformation")]
		CGRect CalculateCropTransformation ();

		// -(UIImage *)cropImage;
		[Export ("cropImage")]
		UIImage CropImage ();

		// -(UIImage *)exportImage;
		[Export ("exportImage")]
		UIImage ExportImage ();

		// -(void)horizontalFlip;
		[Export ("horizontalFlip")]
		void HorizontalFlip ();

		// -(void)leftRotation;
		[Export ("leftRotation")]
		void LeftRotation ();

		// -(void)rightRotation;
		[Export ("rightRotation")]
		void RightRotation ();

		// -(void)verticalFlip;
		[Export ("verticalFlip")]
		void VerticalFlip ();

		// @property (assign, nonatomic) NSInteger aspectHeight;
		[Export ("aspectHeight")]
		int AspectHeight { get; set; }

		// @property (assign, nonatomic) NSInteger aspectWidth;
		[Export ("aspectWidth")]
		int AspectWidth { get; set; }

		// @property (strong, nonatomic) UIColor * frameColor;
		[Export ("frameColor", ArgumentSemantic.Strong)]
		UIColor FrameColor { get; set; }

		// @property (assign, nonatomic) NSInteger frameOffset;
		[Export ("frameOffset")]
		int FrameOffset { get; set; }

		// @property (assign, nonatomic) NSInteger frameThickness;
		[Export ("frameThickness")]
		int FrameThickness { get; set; }

		// @property (assign, nonatomic) DXFrameType frameType;
		[Export ("frameType", ArgumentSemantic.Assign)]
		DXFrameType FrameType { get; set; }

		// @property (strong, nonatomic) UIImage * image;
		[NullAllowed, Export ("image", ArgumentSemantic.Strong)]
		UIImage Image { get; set; }

		// @property (assign, nonatomic) CGFloat maxScaleFactor;
		[Export ("maxScaleFactor")]
		nfloat MaxScaleFactor { get; set; }

		// @property (strong, nonatomic) UIColor * scrimColor;
		[Export ("scrimColor", ArgumentSemantic.Strong)]
		UIColor ScrimColor { get; set; }
	}
}
