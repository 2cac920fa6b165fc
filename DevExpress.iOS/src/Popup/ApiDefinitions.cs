/*
 * Declares the .NET binding for a native Objective-C dropdown container view. The binding
 * generator turns this interface into a UIView subclass whose members forward to the selectors
 * named in each Export attribute. Placement, alignment, size-limit, scrim, shadow and animation
 * settings are set as properties, and parameterless selectors show, hide and resize it. The
 * gesture members expose the native UIGestureRecognizerDelegate methods. Nullable annotations are
 * enabled so the `?` types line up with the NullAllowed attributes.
 */
#nullable enable

using System;
using CoreGraphics;
using Foundation;
using ObjCRuntime;
using UIKit;

namespace DevExpress.iOS.Popup
{
	// @interface DXDropdownContainer : UIView <UIGestureRecognizerDelegate>
	[BaseType(typeof(UIView))]
	interface DXDropdownContainer : IUIGestureRecognizerDelegate
	{
		/// <summary>
		/// Export maps the getter to the native allowAnimation selector and the setter to
		/// setAllowAnimation:, and every property below follows the same pattern.
		/// </summary>
		[Export("allowAnimation")]
		bool AllowAnimation { get; set; }

		[Export("allowScrim")]
		bool AllowScrim { get; set; }

		[Export("allowShadow")]
		bool AllowShadow { get; set; }

		// @property (assign, nonatomic) double animationDuration;
		[Export("animationDuration")]
		double AnimationDuration { get; set; }

		[Export("closeOnScrimTap")]
		bool CloseOnScrimTap { get; set; }

		// @property (copy, nonatomic) UIColor * _Nullable contentBackgroundColor;
		[NullAllowed, Export("contentBackgroundColor", ArgumentSemantic.Copy)]
		UIColor? ContentBackgroundColor { get; set; }

		/// <summary>
		/// NullAllowed lets null pass both ways; without it the generated setter rejects a null
		/// argument instead of clearing the native view.
		/// </summary>
		[NullAllowed, Export("contentView")]
		UIView? ContentView { get; set; }

		// @property (assign, nonatomic) CGFloat cornerRadius;
		[Export("cornerRadius")]
		nfloat CornerRadius { get; set; }

		// @property (weak, nonatomic) id<DXDropdownDelegate> _Nullable delegate;
		[NullAllowed, Export("delegate", ArgumentSemantic.Weak)]
		IDXDropdownDelegate? Delegate { get; set; }

		[Export("horizontalAlignment")]
		DXDropdownHorizontalAlignment HorizontalAlignment { get; set; }

		// @property (assign, nonatomic) BOOL isDropdownOpen;
		[Export("isDropdownOpen")]
		bool IsDropdownOpen { get; set; }

		[Export("isLayoutFixed")]
		bool IsLayoutFixed { get; set; }

		/// <summary>
		/// UIEdgeInsets is a value struct copied across the call, so no ArgumentSemantic applies
		/// here.
		/// </summary>
		[Export("margin")]
		UIEdgeInsets Margin { get; set; }

		[Export("minHeight")]
		nfloat MinHeight { get; set; }

		[Export("minWidth")]
		nfloat MinWidth { get; set; }

		[Export("placement")]
		DXPlacement Placement { get; set; }

		[Export("placementHorizontalThreshold")]
		nfloat PlacementHorizontalThreshold { get; set; }

		// @property (assign, nonatomic) CGRect placementRectangle;
		[Export("placementRectangle")]
		CGRect PlacementRectangle { get; set; }

		// @property (weak, nonatomic) UIView * _Nullable placementTarget;
		[NullAllowed, Export("placementTarget", ArgumentSemantic.Weak)]
		UIView? PlacementTarget { get; set; }

		[Export("placementVerticalThreshold")]
		nfloat PlacementVerticalThreshold { get; set; }

		// @property (nonatomic) int positionOffset;
		[Export("positionOffset")]
		int PositionOffset { get; set; }

		// @property (nonatomic) int positionX;
		[Export("positionX")]
		int PositionX { get; set; }

		// @property (nonatomic) int positionY;
		[Export("positionY")]
		int PositionY { get; set; }

		/// <summary>
		/// Copy mirrors the native copy attribute, as on contentBackgroundColor and shadowColor, so
		/// the native side keeps its own copy of the assigned color.
		/// </summary>
		[NullAllowed, Export("scrimColor", ArgumentSemantic.Copy)]
		UIColor? ScrimColor { get; set; }

		[NullAllowed, Export("shadowColor", ArgumentSemantic.Copy)]
		UIColor? ShadowColor { get; set; }

		[Export("shadowOffset")]
		UIOffset ShadowOffset { get; set; }

		[Export("shadowRadius")]
		nfloat ShadowRadius { get; set; }

		// @property (assign, nonatomic) DXDropdownVerticalAlignment verticalAlignment;
		[Export("verticalAlignment")]
		DXDropdownVerticalAlignment VerticalAlignment { get; set; }

		/// <summary>
		/// Hide, Show and the two resize members take no arguments and return nothing; they only
		/// send their selector to the native instance.
		/// </summary>
		[Export("hide")]
		void Hide();

		[Export("resizeOpenFrame")]
		void ResizeOpenFrame();

		[Export("resizeOpenFrameWithPosition")]
		void ResizeOpenFrameWithPosition();

		/// <summary>
		/// Each delegate member is unavailable on macOS and marked available from iOS 9.0, Mac
		/// Catalyst 13.1 and tvOS 9.0, except ShouldReceiveEvent, which requires 13.4 on iOS and
		/// tvOS.
		/// </summary>
		[Export("gestureRecognizer:shouldBeRequiredToFailByGestureRecognizer:")]
		[NoMac, iOS(9, 0), MacCatalyst(13, 1), TV(9, 0)]
		bool ShouldBeRequiredToFailBy(UIGestureRecognizer gestureRecognizer, UIGestureRecognizer otherGestureRecognizer);

		/// <summary>
		/// The selector has no second recognizer argument, so its Objective-C form is
		/// gestureRecognizerShouldBegin: rather than the gestureRecognizer:… shape of its
		/// neighbours.
		/// </summary>
		[Export("gestureRecognizerShouldBegin:")]
		[NoMac, iOS(9, 0), MacCatalyst(13, 1), TV(9, 0)]
		bool ShouldBegin(UIGestureRecognizer recognizer);

		// -(BOOL)gestureRecognizer:(UIGestureRecognizer * _Nonnull)gestureRecognizer shouldReceiveEvent:(UIEvent * _Nonnull)event;
		[Export("gestureRecognizer:shouldReceiveEvent:")]
		[NoMac, iOS(13, 4), MacCatalyst(13, 1), TV(13, 4)]
		bool ShouldReceiveEvent(UIGestureRecognizer gestureRecognizer, UIEvent @event);

		[Export("gestureRecognizer:shouldReceivePress:")]
		[NoMac, iOS(9, 0), MacCatalyst(13, 1), TV(9, 0)]
		bool ShouldReceivePress(UIGestureRecognizer gestureRecognizer, UIPress press);

		[Export("gestureRecognizer:shouldReceiveTouch:")]
		[NoMac, iOS(9, 0), MacCatalyst(13, 1), TV(9, 0)]
		bool ShouldReceiveTouch(UIGestureRecognizer recognizer, UITouch touch);

		[Export("gestureRecognizer:shouldRecognizeSimultaneouslyWithGestureRecognizer:")]
		[NoMac, iOS(9, 0), MacCatalyst(13, 1), TV(9, 0)]
		bool ShouldRecognizeSimultaneously(UIGestureRecognizer gestureRecognizer, UIGestureRecognizer otherGestureRecognizer);

		[Export("gestureRecognizer:shouldRequireFailureOfGestureRecognizer:")]
		[NoMac, iOS(9, 0), MacCatalyst(13, 1), TV(9, 0)]
		bool ShouldRequireFailureOf(UIGestureRecognizer gestureRecognizer, UIGestureRecognizer otherGestureRecognizer);

		[Export("show")]
		void Show();
	}
}
