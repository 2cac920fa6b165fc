// The classes the binding generator makes from the definitions of DXCalendarItemViewProvider in DXCalendarItemViewProvider.cs.
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using CoreFoundation;
using Foundation;
using ObjCRuntime;
using UIKit;
using CoreGraphics;

namespace DevExpress.iOS.Editors {
	[Protocol (Name = "DXCalendarItemViewProvider", WrapperType = typeof (DXCalendarItemViewProviderWrapper))]
	public partial interface IDXCalendarItemViewProvider : INativeObject, IDisposable {
		[Export ("getViewByIndex:forYear:andMonth:forActiveViewType:")]
		UIView GetViewByIndex (int index, int year, int month, DXCalendarViewType activeViewType);

		[Export ("updateView:forIndex:forYear:andMonth:forActiveViewType:")]
		void UpdateView (UIView view, int index, int year, int month, DXCalendarViewType activeViewType);

		[Export ("recycleView:forIndex:forActiveViewType:")]
		void RecycleView (UIView view, int index, DXCalendarViewType activeViewType);

		[Export ("checkView:forIndex:forYear:andMonth:forActiveViewType:")]
		bool CheckView (UIView view, int index, int year, int month, DXCalendarViewType activeViewType);

	}

	internal sealed class DXCalendarItemViewProviderWrapper : BaseWrapper, IDXCalendarItemViewProvider {
		[Preserve (Conditional = true)]
		public DXCalendarItemViewProviderWrapper (NativeHandle handle, bool owns) : base (handle, owns) { }

		[Export ("getViewByIndex:forYear:andMonth:forActiveViewType:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public UIView GetViewByIndex (int index, int year, int month, DXCalendarViewType activeViewType)
		{
			NativeHandle ret;
			ret = global::ApiDefinition.Messaging.NativeHandle_objc_msgSend_int_int_int_IntPtr (this.Handle, Selector.GetHandle ("getViewByIndex:forYear:andMonth:forActiveViewType:"), index, year, month, (IntPtr) (long) activeViewType);
			return Runtime.GetNSObject<UIView> (ret);
		}

		[Export ("updateView:forIndex:forYear:andMonth:forActiveViewType:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public void UpdateView (UIView view, int index, int year, int month, DXCalendarViewType activeViewType)
		{
			global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle_int_int_int_IntPtr (this.Handle, Selector.GetHandle ("updateView:forIndex:forYear:andMonth:forActiveViewType:"), view.GetNonNullHandle (nameof (view)), index, year, month, (IntPtr) (long) activeViewType);
		}

		[Export ("recycleView:forIndex:forActiveViewType:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public void RecycleView (UIView view, int index, DXCalendarViewType activeViewType)
		{
			global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle_int_IntPtr (this.Handle, Selector.GetHandle ("recycleView:forIndex:forActiveViewType:"), view.GetNonNullHandle (nameof (view)), index, (IntPtr) (long) activeViewType);
		}

		[Export ("checkView:forIndex:forYear:andMonth:forActiveViewType:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public bool CheckView (UIView view, int index, int year, int month, DXCalendarViewType activeViewType)
		{
			byte ret;
			ret = global::ApiDefinition.Messaging.bool_objc_msgSend_NativeHandle_int_int_int_IntPtr (this.Handle, Selector.GetHandle ("checkView:forIndex:forYear:andMonth:forActiveViewType:"), view.GetNonNullHandle (nameof (view)), index, year, month, (IntPtr) (long) activeViewType);
			return ret != 0;
		}

	}

	[Protocol]
	[Register ("ApiDefinition__DevExpress_iOS_Editors_DXCalendarItemViewProvider", false)]
	[Model]
	public abstract partial class DXCalendarItemViewProvider : NSObject, IDXCalendarItemViewProvider {
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("init")]
		protected DXCalendarItemViewProvider () : base (NSObjectFlag.Empty)
		{
			IsDirectBinding = false;
			InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("init")), "init");
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected DXCalendarItemViewProvider (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = false;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal DXCalendarItemViewProvider (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = false;
		}

		[Export ("getViewByIndex:forYear:andMonth:forActiveViewType:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual UIView GetViewByIndex (int index, int year, int month, DXCalendarViewType activeViewType)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("updateView:forIndex:forYear:andMonth:forActiveViewType:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void UpdateView (UIView view, int index, int year, int month, DXCalendarViewType activeViewType)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("recycleView:forIndex:forActiveViewType:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void RecycleView (UIView view, int index, DXCalendarViewType activeViewType)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("checkView:forIndex:forYear:andMonth:forActiveViewType:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual bool CheckView (UIView view, int index, int year, int month, DXCalendarViewType activeViewType)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

	}

}
