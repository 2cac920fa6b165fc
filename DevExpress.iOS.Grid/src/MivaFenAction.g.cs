// The classes the binding generator makes from the definitions of MivaFenAction in MivaFenAction.cs.
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using CoreFoundation;
using Foundation;
using ObjCRuntime;
using UIKit;
using CoreGraphics;
using System.Diagnostics.CodeAnalysis;

namespace DevExpress.iOS.Grid {
	[Protocol]
	[Register ("ApiDefinition__DevExpress_iOS_Grid_MivaFenAction", false)]
	[Model]
	public partial class MivaFenAction : NSObject, IDXGridAction {
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("init")]
		protected MivaFenAction () : base (NSObjectFlag.Empty)
		{
			IsDirectBinding = false;
			InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("init")), "init");
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected MivaFenAction (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = false;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal MivaFenAction (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = false;
		}

		[Export ("longTapInCell:andRow:andElement:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void LongTap (int columnIndex, int rowVisibleIndex, long element)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("doubleTapInCell:andRow:andElement:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void DoubleTap (int columnIndex, int rowVisibleIndex, long element)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("tapInCell:andRow:andElement:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void Tap (int columnIndex, int rowVisibleIndex, long element)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("confirmedTapInCell:andRow:andElement:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void TapConfirmed (int columnIndex, int rowVisibleIndex, long element)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("onSelectionChanged:andRowIndex:andCellIndex:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void OnSelectionChanged (UIView view, int rowIndex, int cellIndex)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("closeEditor:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void CloseEditor (bool applyChanges)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("loadMore")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void LoadMore ()
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("pullToRefresh")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void PullToRefresh ()
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("onSwipeButtonShowingWithDirection:andRowIndex:andSwipeItemIndex:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual bool OnSwipeButtonShowing (bool leadingSwipe, int rowIndex, int swipeItemIndex)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("updateExtentWidth:andHeight:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void UpdateExtentSize (double width, double height)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("scrolled:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void Scrolled (MivaFenViewScrolledEventArgs args)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("canDragRow:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual bool CanDragRow (int visibleIndex)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("canDropRow:to:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual bool CanDropRow (int fromVisibleIndex, int visibleIndex)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("dropRow:to:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void DropRow (int fromVisibleIndex, int visibleIndex)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("canPullToRefresh")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual bool CanPullToRefresh ()
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("canLoadMore")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual bool CanLoadMore ()
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("requestCustomCellViewInfo:andCellIndex:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual MivaFenViewInfoBase RequestCustomCellViewInfo (int rowIndex, int cellIndex)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

	}

}
