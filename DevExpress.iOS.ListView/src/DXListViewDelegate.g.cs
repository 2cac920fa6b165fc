// The classes the binding generator makes from the definitions of DXListViewDelegate in DXListView.iOS.cs.
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using CoreFoundation;
using Foundation;
using ObjCRuntime;
using UIKit;
using CoreGraphics;

namespace DevExpress.iOS.ListView {
	[Protocol (Name = "DXListViewDelegate", WrapperType = typeof (DXListViewDelegateWrapper))]
	public partial interface IDXListViewDelegate : INativeObject, IDisposable {
		[Export ("canStartDrag:")]
		bool CanStartDrag (int index);

		[Export ("canDrop:to:")]
		bool CanDrop (int sourceIndex, int targetIndex);

		[Export ("drop:to:")]
		void Drop (int sourceIndex, int targetIndex);

		[Export ("itemTap:point:view:")]
		void ItemTap (int visibleIndex, CGPoint point, UIView view);

		[Export ("itemTapConfirmed:")]
		void ItemTapConfirmed (int visibleIndex);

		[Export ("itemDoubleTap:")]
		void ItemDoubleTap (int visibleIndex);

		[Export ("itemLongPress:")]
		void ItemLongPress (int visibleIndex);

		[Export ("canLoadMore")]
		bool CanLoadMore ();

		[Export ("loadMore")]
		void LoadMore ();

		[Export ("canPullToRefresh")]
		bool CanPullToRefresh ();

		[Export ("pullToRefresh")]
		void PullToRefresh ();

		[Export ("layoutDidChange")]
		void LayoutDidChange ();

		[Export ("scrolled:")]
		void Scrolled (DXListViewScrolledEventArgs args);

	}

	internal sealed class DXListViewDelegateWrapper : BaseWrapper, IDXListViewDelegate {
		[Preserve (Conditional = true)]
		public DXListViewDelegateWrapper (NativeHandle handle, bool owns) : base (handle, owns) { }

		[Export ("canStartDrag:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public bool CanStartDrag (int index)
		{
			byte ret;
			ret = global::ApiDefinition.Messaging.bool_objc_msgSend_int (this.Handle, Selector.GetHandle ("canStartDrag:"), index);
			return ret != 0;
		}

		[Export ("canDrop:to:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public bool CanDrop (int sourceIndex, int targetIndex)
		{
			byte ret;
			ret = global::ApiDefinition.Messaging.bool_objc_msgSend_int_int (this.Handle, Selector.GetHandle ("canDrop:to:"), sourceIndex, targetIndex);
			return ret != 0;
		}

		[Export ("drop:to:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public void Drop (int sourceIndex, int targetIndex)
		{
			global::ApiDefinition.Messaging.void_objc_msgSend_int_int (this.Handle, Selector.GetHandle ("drop:to:"), sourceIndex, targetIndex);
		}

		[Export ("itemTap:point:view:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public void ItemTap (int visibleIndex, CGPoint point, UIView view)
		{
			global::ApiDefinition.Messaging.void_objc_msgSend_int_CGPoint_NativeHandle (this.Handle, Selector.GetHandle ("itemTap:point:view:"), visibleIndex, point, view.GetNonNullHandle (nameof (view)));
		}

		[Export ("itemTapConfirmed:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public void ItemTapConfirmed (int visibleIndex)
		{
			global::ApiDefinition.Messaging.void_objc_msgSend_int (this.Handle, Selector.GetHandle ("itemTapConfirmed:"), visibleIndex);
		}

		[Export ("itemDoubleTap:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public void ItemDoubleTap (int visibleIndex)
		{
			global::ApiDefinition.Messaging.void_objc_msgSend_int (this.Handle, Selector.GetHandle ("itemDoubleTap:"), visibleIndex);
		}

		[Export ("itemLongPress:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public void ItemLongPress (int visibleIndex)
		{
			global::ApiDefinition.Messaging.void_objc_msgSend_int (this.Handle, Selector.GetHandle ("itemLongPress:"), visibleIndex);
		}

		[Export ("canLoadMore")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public bool CanLoadMore ()
		{
			byte ret;
			ret = global::ApiDefinition.Messaging.bool_objc_msgSend (this.Handle, Selector.GetHandle ("canLoadMore"));
			return ret != 0;
		}

		[Export ("loadMore")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public void LoadMore ()
		{
			global::ApiDefinition.Messaging.void_objc_msgSend (this.Handle, Selector.GetHandle ("loadMore"));
		}

		[Export ("canPullToRefresh")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public bool CanPullToRefresh ()
		{
			byte ret;
			ret = global::ApiDefinition.Messaging.bool_objc_msgSend (this.Handle, Selector.GetHandle ("canPullToRefresh"));
			return ret != 0;
		}

		[Export ("pullToRefresh")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public void PullToRefresh ()
		{
			global::ApiDefinition.Messaging.void_objc_msgSend (this.Handle, Selector.GetHandle ("pullToRefresh"));
		}

		[Export ("layoutDidChange")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public void LayoutDidChange ()
		{
			global::ApiDefinition.Messaging.void_objc_msgSend (this.Handle, Selector.GetHandle ("layoutDidChange"));
		}

		[Export ("scrolled:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public void Scrolled (DXListViewScrolledEventArgs args)
		{
			global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("scrolled:"), args.GetNonNullHandle (nameof (args)));
		}

	}

	[Protocol]
	[Register ("ApiDefinition__DevExpress_iOS_ListView_DXListViewDelegate", false)]
	[Model]
	public abstract partial class DXListViewDelegate : NSObject, IDXListViewDelegate {
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("init")]
		protected DXListViewDelegate () : base (NSObjectFlag.Empty)
		{
			IsDirectBinding = false;
			InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("init")), "init");
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected DXListViewDelegate (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = false;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal DXListViewDelegate (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = false;
		}

		[Export ("canStartDrag:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual bool CanStartDrag (int index)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("canDrop:to:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual bool CanDrop (int sourceIndex, int targetIndex)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("drop:to:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void Drop (int sourceIndex, int targetIndex)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("itemTap:point:view:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void ItemTap (int visibleIndex, CGPoint point, UIView view)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("itemTapConfirmed:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void ItemTapConfirmed (int visibleIndex)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("itemDoubleTap:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void ItemDoubleTap (int visibleIndex)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("itemLongPress:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void ItemLongPress (int visibleIndex)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("canLoadMore")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual bool CanLoadMore ()
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("loadMore")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void LoadMore ()
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("canPullToRefresh")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual bool CanPullToRefresh ()
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("pullToRefresh")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void PullToRefresh ()
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("layoutDidChange")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void LayoutDidChange ()
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("scrolled:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void Scrolled (DXListViewScrolledEventArgs args)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

	}

}
