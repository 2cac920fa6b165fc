using System;
using CoreFoundation;
using CoreGraphics;
using Foundation;
using ObjCRuntime;
using UIKit;

namespace DevExpress.iOS.Editors {
	#region DXCheckEdit
	// @interface DXCheckEdit : UIControl
	[BaseType(typeof(UIControl))]
	interface DXCheckEdit {
		// @property (assign, nonatomic) CGFloat checkboxIndent;
		[Export("checkboxIndent")]
		nfloat CheckboxIndent { get; set;}

		// @property (assign, nonatomic) BOOL indeterminate;
		[Export("indeterminate")]
		bool Indeterminate { get; set; }

		// @property (assign, nonatomic) BOOL allowIndeterminateInput;
		[Export("allowIndeterminateInput")]
		bool AllowIndeterminateInput { get; set; }

		// @property (assign, nonatomic) DXAlignment checkboxAlignment;
		[Export("checkboxAlignment", ArgumentSemantic.Assign)]
		DXAlignment CheckboxAlignment { get; set; }

		// @property (copy, nonatomic) NSString * label;
		[Export("label", ArgumentSemantic.Copy)]
		string Label { get; set;}

		// @property (copy, nonatomic) NSAttributedString * attributedLabel;
		[Export("attributedLabel", ArgumentSemantic.Copy)]
		NSAttributedString AttributedLabel { get; set;}

		// @property (assign, nonatomic) DXCheckBoxPosition checkboxPosition;
		[Export("checkboxPosition", ArgumentSemantic.Assign)]
		DXCheckBoxPosition CheckboxPosition { get; set; }

		// @property (retain, nonatomic) UIFont * labelFont;
		[Export("labelFont", ArgumentSemantic.Retain)]
		UIFont LabelFont { get; set;}

		// @property (assign, nonatomic) NSInteger labelNumberOfLines;
		[Export("labelNumberOfLines")]
		nint LabelNumberOfLines { get; set; }

		// @property (assign, nonatomic) UILineBreakMode labelLineBreakMode;
		[Export("labelLineBreakMode", ArgumentSemantic.Assign)]
		UILineBreakMode LabelLineBreakMode { get; set; }

		// @property (assign, nonatomic) NSTextAlignment labelTextAlignment;
		[Export("labelTextAlignment", ArgumentSemantic.Assign)]
		UITextAlignment LabelTextAlignment { get; set; }

		// @property (assign, nonatomic) DXVerticalAlignment labelTextVerticalAlignment;
		[Export("labelTextVerticalAlignment", ArgumentSemantic.Assign)]
		DXVerticalAlignment LabelTextVerticalAlignment { get; set; }

		// @property (assign, nonatomic) DXCheckEditValue value;
		[Export("value", ArgumentSemantic.Assign)]
		DXCheckEditValue Value { get; set; }

		// -(UIColor *)checkBoxColorForState:(UIControlState)state;
		[Export("checkBoxColorForState:")]
		UIColor GetCheckBoxColorForState(UIControlState state);

		// -(void)setCheckBoxColor:(UIColor *)color forState:(UIControlState)state;
		[Export("setCheckBoxColor:forState:")]
		void SetCheckBoxColorForState(UIColor color, UIControlState state);

		// @property (readonly, nonatomic) UIColor * currentCheckBoxColor;
		[Export("currentCheckBoxColor")]
		UIColor CurrentCheckBoxColor { get; }

		// -(UIImage *)checkBoxImageForState:(UIControlState)state;
		[Export("checkBoxImageForState:")]
		UIImage GetCheckBoxImageForState(UIControlState state);

		// -(void)setCheckBoxImage:(UIImage *)image forState:(UIControlState)state;
		[Export("setCheckBoxImage:forState:")]
		void SetCheckBoxImageForState(UIImage image, UIControlState state);

		// @property (readonly, nonatomic) UIImage * currentCheckBoxImage;
		[Export("currentCheckBoxImage")]
		UIImage CurrentCheckBoxImage { get; }

		// -(UIColor *)labelColorForState:(UIControlState)state;
		[Export("labelColorForState:")]
		UIColor GetLabelColorForState(UIControlState state);

		// -(void)setLabelColor:(UIColor *)color forState:(UIControlState)state;
		[Export("setLabelColor:forState:")]
		void SetLabelColorForState(UIColor color, UIControlState state);

		// @property (readonly, nonatomic) UIColor * currentLabelColor;
		[Export("currentLabelColor")]
		UIColor CurrentLabelColor { get; }

		// +(UIImage *)defaultCheckedCheckboxImage;
		[Static, Export("defaultCheckedCheckboxImage")]
		UIImage GetDefaultCheckedCheckboxImage();

		// +(UIImage *)defaultIndeterminateCheckboxImage;
		[Static, Export("defaultIndeterminateCheckboxImage")]
		UIImage GetDefaultIndeterminateCheckboxImage();

		// +(UIImage *)defaultUncheckedCheckboxImage;
		[Static, Export("defaultUncheckedCheckboxImage")]
		UIImage GetDefaultUncheckedCheckboxImage();
	}

	#endregion DXCheckEdit
}
