// The classes the binding generator makes from the definitions of DXCalendarDelegate in DXCalendarDelegate.cs.
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using CoreFoundation;
using Foundation;
using ObjCRuntime;
using UIKit;
using CoreGraphics;

namespace DevExpress.iOS.Editors {
	[Protocol (Name = "DXDatePickerDelegate", WrapperType = typeof (DXCalendarDelegateWrapper))]
	public partial interface IDXCalendarDelegate : INativeObject, IDisposable {
		[Export ("cellTap:forYear:andMonth:forActiveViewType:")]
		void CellTap (int index, int year, int month, DXCalendarViewType activeViewType);

		[Export ("canCellTap:forYear:andMonth:forActiveViewType:")]
		bool CanCellTap (int index, int year, int month, DXCalendarViewType activeViewType);

		[Export ("didChangedCurrentYear:andMonth:")]
		void UpdateDisplayDate (int year, int month);

		[Export ("onLayoutChanged")]
		void OnLayoutChanged ();

		[Export ("onActiveViewTypeChanged:")]
		void OnActiveViewTypeChanged (DXCalendarViewType activeViewType);

	}

	internal sealed class DXCalendarDelegateWrapper : BaseWrapper, IDXCalendarDelegate {
		[Preserve (Conditional = true)]
		public DXCalendarDelegateWrapper (NativeHandle handle, bool owns) : base (handle, owns) { }

		[Export ("cellTap:forYear:andMonth:forActiveViewType:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public void CellTap (int index, int year, int month, DXCalendarViewType activeViewType)
		{
			global::ApiDefinition.Messaging.void_objc_msgSend_int_int_int_IntPtr (this.Handle, Selector.GetHandle ("cellTap:forYear:andMonth:forActiveViewType:"), index, year, month, (IntPtr) (long) activeViewType);
		}

		[Export ("canCellTap:forYear:andMonth:forActiveViewType:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public bool CanCellTap (int index, int year, int month, DXCalendarViewType activeViewType)
		{
			byte ret;
			ret = global::ApiDefinition.Messaging.bool_objc_msgSend_int_int_int_IntPtr (this.Handle, Selector.GetHandle ("canCellTap:forYear:andMonth:forActiveViewType:"), index, year, month, (IntPtr) (long) activeViewType);
			return ret != 0;
		}

		[Export ("didChangedCurrentYear:andMonth:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public void UpdateDisplayDate (int year, int month)
		{
			global::ApiDefinition.Messaging.void_objc_msgSend_int_int (this.Handle, Selector.GetHandle ("didChangedCurrentYear:andMonth:"), year, month);
		}

		[Export ("onLayoutChanged")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public void OnLayoutChanged ()
		{
			global::ApiDefinition.Messaging.void_objc_msgSend (this.Handle, Selector.GetHandle ("onLayoutChanged"));
		}

		[Export ("onActiveViewTypeChanged:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public void OnActiveViewTypeChanged (DXCalendarViewType activeViewType)
		{
			global::ApiDefinition.Messaging.void_objc_msgSend_IntPtr (this.Handle, Selector.GetHandle ("onActiveViewTypeChanged:"), (IntPtr) (long) activeViewType);
		}

	}

	[Protocol]
	[Register ("ApiDefinition__DevExpress_iOS_Editors_DXCalendarDelegate", false)]
	[Model]
	public abstract partial class DXCalendarDelegate : NSObject, IDXCalendarDelegate {
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("init")]
		protected DXCalendarDelegate () : base (NSObjectFlag.Empty)
		{
			IsDirectBinding = false;
			InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("init")), "init");
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected DXCalendarDelegate (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = false;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal DXCalendarDelegate (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = false;
		}

		[Export ("cellTap:forYear:andMonth:forActiveViewType:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void CellTap (int index, int year, int month, DXCalendarViewType activeViewType)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("canCellTap:forYear:andMonth:forActiveViewType:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual bool CanCellTap (int index, int year, int month, DXCalendarViewType activeViewType)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("didChangedCurrentYear:andMonth:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void UpdateDisplayDate (int year, int month)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("onLayoutChanged")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void OnLayoutChanged ()
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("onActiveViewTypeChanged:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void OnActiveViewTypeChanged (DXCalendarViewType activeViewType)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

	}

}
