#pragma warning disable CS0067 // some events are not referred, so "field is never used: The event '...' is never used"
#pragma warning disable CS8632

using ObjCRuntime;
using Foundation;
using UIKit;
namespace DevExpress.iOS.Navigation {
// @interface TelriLiaDrawer : UIView <DXShadowInfoProtocol>
	[BaseType (typeof(UIView))]
	[RegisterAttribute ("TelriLiaDrawer", true)]
	interface TelriLiaDrawer : IShadowInfoProtocol {
		// @property (nonatomic, strong) UIColor * _Nullable contentOverlayColor;
		[Export ("contentOverlayColor")]
		UIColor ContentOverlayColor { get; set; }

		// @property (nonatomic, strong) UIColor * _Nullable drawerBackgroundColor;
		[Export ("drawerBackgroundColor")]
		UIColor DrawerBackgroundColor { get; set; }

		// @property (nonatomic, strong) DXTabItemSizeSettings * _Nullable drawerContentHeight;
		[Export ("drawerContentHeight")]
		DXTabItemSizeSettings DrawerContentHeight { get; set; }

		// @property (nonatomic, strong) DXTabItemSizeSettings * _Nullable drawerFooterHeight;
		[Export ("drawerFooterHeight")]
		DXTabItemSizeSettings DrawerFooterHeight { get; set; }

		// @property (nonatomic, strong) DXTabItemSizeSettings * _Nullable drawerHeaderHeight;
		[Export ("drawerHeaderHeight")]
		DXTabItemSizeSettings DrawerHeaderHeight { get; set; }

		// @property (getter = isOpened, nonatomic) BOOL opened;
		[Export ("opened")]
		bool IsOpen { get; set; }

		// @property (nonatomic, strong) DXTabItemSizeSettings * _Nullable height;
		[Export ("height")]
		DXTabItemSizeSettings Height { get; set; }

		// @property (nonatomic, strong) DXTabItemSizeSettings * _Nullable width;
		[Export ("width")]
		DXTabItemSizeSettings Width { get; set; }

		// @property (nonatomic) TransitionMode mode;
		[Export ("mode")]
		TransitionMode Mode { get; set; }

		// @property (nonatomic) BOOL swipeEnabled;
		[Export ("swipeEnabled")]
		bool SwipeEnabled { get; set; }

		// @property (nonatomic) BOOL overlayEnabled;
		[Export ("overlayEnabled")]
		bool ScrimEnabled { get; set; }

		// @property (nonatomic) TabControlPosition position;
		[Export ("position")]
		TabControlPosition Position { get; set; }

		// @property (nonatomic) BOOL closeDrawerOnTapContent;
		[Export ("closeDrawerOnTapContent")]
		bool CloseDrawerOnTapContent { get; set; }

		// @property (nonatomic, weak) id<TelriLiaDrawerDataSource> _Nullable dataSource;
		[Export ("dataSource", ArgumentSemantic.Weak)]
		ITelriLiaDrawerDataSource DataSource { get; set; }
		// @property (nonatomic, weak) TelriLiaDrawerDelegate _Nullable drawerDelegate;
		[Export ("drawerDelegate", ArgumentSemantic.Weak)]
		TelriLiaDrawerDelegate DrawerDelegate { get; set; }

		// @property (nonatomic, strong) UIColor * _Nonnull shadowColor;
		[Export ("shadowColor")]
		UIColor ShadowColor { get; set; }
		// @property (assign, nonatomic) double shadowOpacity;
		[Export ("shadowOpacity")]
		double ShadowOpacity { get; set; }
		// @property (assign, nonatomic) double shadowRadius;
		[Export ("shadowRadius")]
		double ShadowRadius { get; set; }
		// @property (assign, nonatomic) double shadowWidth;
		[Export ("shadowWidth")]
		double ShadowWidth { get; set; }
	}
}
