/*
 * Declares .NET bindings for a native chip group view, its event delegate protocol and its item
 * view provider protocol, and turns off the CS0108 warning about members hiding inherited ones.
 * The view takes its items from the provider through index-based calls: the item count, a view
 * type per index, a view per index, and calls to update or recycle a view for an index. It reports
 * taps, double taps, long presses, clear-icon taps and layout changes to the delegate. Both the
 * provider and the delegate are held weakly, so the caller must keep them alive. Rebuild and
 * UpdateItems are exported with no arguments.
 */
#pragma warning disable CS0108

using System;
using System.Runtime.InteropServices;
using CoreGraphics;
using Foundation;
using ObjCRuntime;
using UIKit;

namespace DevExpress.iOS.Editors {
	// @protocol DXChipGroupDelegate <NSObject>
	[BaseType(typeof(NSObject))]
	[Model]
	[Protocol]
	interface DXChipGroupDelegate {
		// @optional -(void)confirmedTap:(DXChip * _Nonnull)chip;
		[Export("confirmedTap:")]
		void DidConfirmedTap(DXChip chip);

		// @optional -(void)doubleTap:(DXChip * _Nonnull)chip;
		[Export("doubleTap:")]
		void DidDoubleTap(DXChip chip);

		// @optional -(void)longPress:(DXChip * _Nonnull)chip;
		[Export("longPress:")]
		void DidLongPress(DXChip chip);

		// @optional -(void)tap:(DXChip * _Nonnull)chip;
		[Export("tap:")]
		void DidTap(DXChip chip);

		// @optional -(void)clearIconDidTap:(DXChip * _Nonnull)chip andIcon:(DXIconSettings * _Nonnull)icon;
		[Export("clearIconDidTap:andIcon:")]
		void ClearIconDidTapAndIcon(DXChip chip, DXIconSettings icon);

		// @optional -(void)onLayoutChanged;
		[Export("onLayoutChanged")]
		void OnLayoutChanged();
	}

	// @interface DXChipGroupView : UIView
	[BaseType(typeof(UIView))]
	interface DXChipGroupView {
		// -(void)rebuild;
		[Export("rebuild")]
		void Rebuild();

		// -(void)updateItems;
		[Export("updateItems")]
		void UpdateItems();

		// -(CGSize)minInputViewSize;
		// -(void)setMinInputViewSize:(CGSize)minInputViewSize;
		[Export("minInputViewSize")]
		CGSize MinInputViewSize { get; set; }

		// -(UIEdgeInsets)padding;
		// -(void)setPadding:(UIEdgeInsets)padding;
		[Export("padding")]
		UIEdgeInsets Padding { get; set; }

		// -(CGFloat)verticalItemSpacing;
		// -(void)setVerticalItemSpacing:(CGFloat)verticalItemSpacing;
		[Export("verticalItemSpacing")]
		NFloat VerticalItemSpacing { get; set; }

		// -(CGFloat)horizontalItemSpacing;
		// -(void)setHorizontalItemSpacing:(CGFloat)horizontalItemSpacing;
		[Export("horizontalItemSpacing")]
		NFloat HorizontalItemSpacing { get; set; }

		// -(BOOL)isScrollBarVisible;
		// -(void)setIsScrollBarVisible:(BOOL)isScrollBarVisible;
		[Export("isScrollBarVisible")]
		bool IsScrollBarVisible { get; set; }

		// -(DXChipGroupLayoutType)layoutType;
		// -(void)setLayoutType:(DXChipGroupLayoutType)layoutType;
		[Export("layoutType")]
		DXChipGroupLayoutType LayoutType { get; set; }

		// -(id<DXChipItemViewProvider> _Nullable)itemViewProvider;
		// -(void)setItemViewProvider:(id<DXChipItemViewProvider> _Nullable)itemViewProvider;
		[NullAllowed, Export("itemViewProvider", ArgumentSemantic.Weak)]
		IDXChipItemViewProvider ItemViewProvider { get; set; }

		/// <summary>
		/// Typed wrapper over WeakDelegate: setting it stores the object in the weak native
		/// delegate property. Reading it returns WeakDelegate only when that object is a
		/// DXChipGroupDelegate, and null otherwise. Because the reference is weak, a delegate with
		/// no other strong reference can be released and stop getting events.
		/// </summary>
		[Wrap("WeakDelegate")]
		[NullAllowed]
		DXChipGroupDelegate Delegate { get; set; }

		// -(id<DXChipGroupDelegate> _Nullable)delegate __attribute((iboutlet));
		// -(void)setDelegate:(id<DXChipGroupDelegate> _Nullable)delegate;
		[NullAllowed, Export("delegate", ArgumentSemantic.Weak)]
		NSObject WeakDelegate { get; set; }
	}

	/// <summary>
	/// Empty by the binding convention: the generator fills in this interface from the
	/// DXChipItemViewProvider protocol. ItemViewProvider is typed with it, so any object that
	/// implements the protocol can be assigned, not only subclasses of the model class.
	/// </summary>
	interface IDXChipItemViewProvider { }

	// interface DXChipItemViewProvider
	[Protocol (Name = "DXChipItemViewProvider")]
	[BaseType(typeof(NSObject))]
	interface DXChipItemViewProvider {
		// @required -(UIView *)getViewByIndex:(int)index;
		[Abstract]
		[Export("getViewByIndex:")]
		UIView GetViewByIndex(int index);

		// @required -(void)updateView:(UIView *)view forIndex:(int)index;
		[Abstract]
		[Export("updateView:forIndex:")]
		void UpdateView(UIView view, int index);

		// @required -(void)recycleView:(UIView *)view forIndex:(int)index forViewType:(int)viewType;
		[Abstract]
		[Export("recycleView:forIndex:forViewType:")]
		void RecycleViewForIndexForViewType(UIView view, int index, int viewType);

		// @required -(int)getViewTypeByIndex:(int)index;
		[Abstract]
		[Export("getViewTypeByIndex:")]
		int GetViewTypeByIndex(int index);

		// @required -(int)getItemCount;
		[Abstract]
		[Export("getItemCount")]
		int ItemCount { get; }
	}
}
