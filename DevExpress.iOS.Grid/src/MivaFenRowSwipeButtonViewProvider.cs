using CoreGraphics;
using DevExpress.iOS.Editors;
using DevExpress.iOS.EditorsInternal;
using DevExpress.iOS.Utils;
using Foundation;
using ObjCRuntime;
using System;
using UIKit;

namespace DevExpress.iOS.Grid {
	// @interface MivaFenRowSwipeButtonViewProvider : NSObject <MivaFenReusableViewProvider>
	[BaseType(typeof(NSObject))]
	interface MivaFenRowSwipeButtonViewProvider : IDXGridReusableViewProvider {
		// -(instancetype _Nonnull)initWithViewInfo:(MivaFenSwipeButtonViewInfo * _Nullable)viewInfo;
		[Export("initWithViewInfo:")]
		IntPtr Constructor(MivaFenSwipeButtonViewInfo viewInfo);

		// -(UIView * _Nonnull)requestViewByIndex:(int)visibleIndex;
		[Export("requestViewByIndex:")]
		UIView RequestViewByIndex(int visibleIndex);

		// -(void)storeAsFree:(UIView * _Nullable)view isForce:(BOOL)force;
		[Export("storeAsFree:isForce:")]
		void StoreAsFree(UIView view, bool force);

		// -(BOOL)updateAppearanceOnUpdateView;
		[Export("updateAppearanceOnUpdateView")]
		bool UpdateAppearanceOnUpdateView();

		// -(void)updateView:(UIView * _Nullable)view withIndex:(int)visibleIndex;
		[Export("updateView:withIndex:")]
		void UpdateView(UIView view, int visibleIndex);

		// -(void)updateView:(UIView * _Nullable)view isFocused:(BOOL)isFocused;
		[Export("updateView:isFocused:")]
		void UpdateView([NullAllowed] UIView view, bool isFocused);

		// -(void)updateViewInfo:(MivaFenViewInfoBase * _Nullable)viewInfo;
		[Export("updateViewInfo:")]
		void UpdateViewInfo(MivaFenViewInfoBase viewInfo);

		// @property (nonatomic, strong) NSString * _Nullable caption;
		[Export("caption", ArgumentSemantic.Strong)]
		NSString Caption { get; set; }

		// @property (nonatomic, strong) UIImage * _Nullable image;
		[Export("image", ArgumentSemantic.Strong)]
		UIImage Image { get; set; }

		// @property (readonly, nonatomic) BOOL shouldContainerApplyEdgeInsets;
		[Export("shouldContainerApplyEdgeInsets")]
		bool ShouldContainerApplyEdgeInsets { get; }
	}
}
