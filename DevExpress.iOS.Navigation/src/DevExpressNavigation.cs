using Foundation;
using ObjCRuntime;
using UIKit;

namespace DevExpress.iOS.Navigation {
	// @interface DXTabBarSettings : NSObject
	[BaseType (typeof(NSObject))]
	interface DXTabBarSettings {
		// @property double indent;
		[Export ("indent")]
		double Indent { get; set; }

		// @property double spacing;
		[Export ("spacing")]
		double Spacing { get; set; }

		// @property double height;
		[Export ("height")]
		double Height { get; set; }

		// @property double minHeight;
		[Export ("minHeight")]
		double MinHeight { get; set; }

		// @property double maxHeight;
		[Export ("maxHeight")]
		double MaxHeight { get; set; }

		// @property double width;
		[Export ("width")]
		double Width { get; set; }

		// @property double minWidth;
		[Export ("minWidth")]
		double MinWidth { get; set; }

		// @property double maxWidth;
		[Export ("maxWidth")]
		double MaxWidth { get; set; }

		// @property UIEdgeInsets paddings;
		[Export ("paddings", ArgumentSemantic.Assign)]
		UIEdgeInsets Paddings { get; set; }

		// @property DXTabBarAutoScrollMode autoScrollMode;
		[Export ("autoScrollMode", ArgumentSemantic.Assign)]
		TabBarAutoScrollMode AutoScrollMode { get; set; }

		// @property DXTabControlAlignment alignment;
		[Export ("alignment", ArgumentSemantic.Assign)]
		TabControlAlignment Alignment { get; set; }

		// @property UIColor * _Nonnull backgroundColor;
		[Export ("backgroundColor", ArgumentSemantic.Assign)]
		UIColor BackgroundColor { get; set; }

		// @property DXSelectionIndicatorSettings * _Nonnull selectionIndicatorSettings;
		[Export ("selectionIndicatorSettings", ArgumentSemantic.Assign)]
		DXSelectionIndicatorSettings SelectionIndicatorSettings { get; set; }

		// @property DXTabItemDisplaySettings * _Nonnull itemsDisplaySettings;
		[Export ("itemsDisplaySettings", ArgumentSemantic.Assign)]
		DXTabItemDisplaySettings ItemsDisplaySettings { get; set; }

		// @property DXShadowInfo * _Nonnull shadow;
		[Export ("shadow", ArgumentSemantic.Assign)]
		DXShadowInfo Shadow { get; set; }
	}

	/// <summary>
	/// Binds the native DXTabBarDataSource protocol, which supplies tab count and tab information
	/// to the bar. The Name must match the Objective-C protocol name exactly, or the runtime will
	/// not treat an implementing object as conforming to it. Each member marked Abstract is
	/// required by the protocol and must be implemented. TabsInfo is bound to the selector
	/// getTabsInfo rather than the header's property name tabsInfo, so that selector is the one the
	/// native side sends.
	/// </summary>
	[Protocol (Name = "DXTabBarDataSource")]
	interface DXTabBarDataSource {
		/// <summary>
		/// The trailing colon in getTabInfo: marks the selector as taking one argument, the tab
		/// index.
		/// </summary>
		[Abstract]
		[Export ("getTabInfo:")]
		DXTabItemViewInfo GetTabInfo (int index);

		// @required @property (readonly, nonatomic) const NSInteger tabsCount;
		[Abstract]
		[Export ("tabsCount")]
		int TabsCount { get; }

		// @required @property (readonly, nonatomic, strong) const NSArray<DXTabItemViewInfo *> * _Nonnull tabsInfo;
		[Abstract]
		[Export ("getTabsInfo")]
		NSArray<DXTabItemViewInfo> TabsInfo { get; }
	}
}
