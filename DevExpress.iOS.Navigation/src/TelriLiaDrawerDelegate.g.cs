// The classes the binding generator makes from the definitions of TelriLiaDrawerDataSource, TelriLiaDrawerDelegate, TelriLiaDrawerViewChangedListener in ApiDefinition.cs.
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using CoreFoundation;
using Foundation;
using ObjCRuntime;
using UIKit;
using CoreGraphics;
using DevExpress.iOS.Navigation;

namespace DevExpress.iOS.Navigation {
	[Protocol (Name = "TelriLiaDrawerDataSource", WrapperType = typeof (TelriLiaDrawerDataSourceWrapper))]
	public partial interface ITelriLiaDrawerDataSource : INativeObject, IDisposable {
		[Export ("getMainContent")]
		UIView GetMainContent ();

		[Export ("getDrawerContent")]
		UIView GetDrawerContent ();

		[Export ("getDrawerHeaderContent")]
		UIView GetDrawerHeaderContent ();

		[Export ("getDrawerFooterContent")]
		UIView GetDrawerFooterContent ();

		[Export ("addDrawerViewsChangedListener:")]
		void AddDrawerViewsChangedListener (ITelriLiaDrawerViewChangedListener listener);

		[Export ("removeDrawerViewsChangedListener:")]
		void RemoveDrawerViewsChangedListener (ITelriLiaDrawerViewChangedListener listener);

	}

	internal sealed class TelriLiaDrawerDataSourceWrapper : BaseWrapper, ITelriLiaDrawerDataSource {
		[Preserve (Conditional = true)]
		public TelriLiaDrawerDataSourceWrapper (NativeHandle handle, bool owns) : base (handle, owns) { }

		[Export ("getMainContent")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public UIView GetMainContent ()
		{
			NativeHandle ret;
			ret = global::ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("getMainContent"));
			return Runtime.GetNSObject<UIView> (ret);
		}

		[Export ("getDrawerContent")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public UIView GetDrawerContent ()
		{
			NativeHandle ret;
			ret = global::ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("getDrawerContent"));
			return Runtime.GetNSObject<UIView> (ret);
		}

		[Export ("getDrawerHeaderContent")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public UIView GetDrawerHeaderContent ()
		{
			NativeHandle ret;
			ret = global::ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("getDrawerHeaderContent"));
			return Runtime.GetNSObject<UIView> (ret);
		}

		[Export ("getDrawerFooterContent")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public UIView GetDrawerFooterContent ()
		{
			NativeHandle ret;
			ret = global::ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("getDrawerFooterContent"));
			return Runtime.GetNSObject<UIView> (ret);
		}

		[Export ("addDrawerViewsChangedListener:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public void AddDrawerViewsChangedListener (ITelriLiaDrawerViewChangedListener listener)
		{
			global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("addDrawerViewsChangedListener:"), listener.GetNonNullHandle (nameof (listener)));
		}

		[Export ("removeDrawerViewsChangedListener:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public void RemoveDrawerViewsChangedListener (ITelriLiaDrawerViewChangedListener listener)
		{
			global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("removeDrawerViewsChangedListener:"), listener.GetNonNullHandle (nameof (listener)));
		}

	}

	[Protocol]
	[Register ("ApiDefinition__DevExpress_iOS_Navigation_TelriLiaDrawerDataSource", false)]
	[Model]
	public abstract partial class TelriLiaDrawerDataSource : NSObject, ITelriLiaDrawerDataSource {
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("init")]
		protected TelriLiaDrawerDataSource () : base (NSObjectFlag.Empty)
		{
			IsDirectBinding = false;
			InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("init")), "init");
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected TelriLiaDrawerDataSource (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = false;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal TelriLiaDrawerDataSource (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = false;
		}

		[Export ("getMainContent")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual UIView GetMainContent ()
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("getDrawerContent")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual UIView GetDrawerContent ()
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("getDrawerHeaderContent")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual UIView GetDrawerHeaderContent ()
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("getDrawerFooterContent")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual UIView GetDrawerFooterContent ()
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("addDrawerViewsChangedListener:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void AddDrawerViewsChangedListener (ITelriLiaDrawerViewChangedListener listener)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("removeDrawerViewsChangedListener:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void RemoveDrawerViewsChangedListener (ITelriLiaDrawerViewChangedListener listener)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

	}

	[Protocol (Name = "TelriLiaDrawerDelegate", WrapperType = typeof (TelriLiaDrawerDelegateWrapper))]
	public partial interface ITelriLiaDrawerDelegate : INativeObject, IDisposable {
	}

	internal sealed class TelriLiaDrawerDelegateWrapper : BaseWrapper, ITelriLiaDrawerDelegate {
		[Preserve (Conditional = true)]
		public TelriLiaDrawerDelegateWrapper (NativeHandle handle, bool owns) : base (handle, owns) { }

	}

	[Register ("TelriLiaDrawerDelegate", true)]
	public partial class TelriLiaDrawerDelegate : NSObject, ITelriLiaDrawerDelegate {
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("TelriLiaDrawerDelegate");

		public override NativeHandle ClassHandle => class_ptr;

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("init")]
		public TelriLiaDrawerDelegate () : base (NSObjectFlag.Empty)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
			if (IsDirectBinding) {
				InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("init")), "init");
			} else {
				InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("init")), "init");
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected TelriLiaDrawerDelegate (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal TelriLiaDrawerDelegate (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
		}

		[Export ("drawerWillStartChangeState:toOpened:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual bool DrawerWillStartOpening (TelriLiaDrawer drawer, bool opened)
		{
			byte ret;
			if (IsDirectBinding) {
				ret = global::ApiDefinition.Messaging.bool_objc_msgSend_NativeHandle_bool (this.Handle, Selector.GetHandle ("drawerWillStartChangeState:toOpened:"), drawer.GetNonNullHandle (nameof (drawer)), opened ? (byte) 1 : (byte) 0);
			} else {
				ret = global::ApiDefinition.Messaging.bool_objc_msgSendSuper_NativeHandle_bool (this.SuperHandle, Selector.GetHandle ("drawerWillStartChangeState:toOpened:"), drawer.GetNonNullHandle (nameof (drawer)), opened ? (byte) 1 : (byte) 0);
			}
			return ret != 0;
		}

		[Export ("drawerDidChangeState:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void DrawerDidChangeState (TelriLiaDrawer drawer)
		{
			if (IsDirectBinding) {
				global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("drawerDidChangeState:"), drawer.GetNonNullHandle (nameof (drawer)));
			} else {
				global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("drawerDidChangeState:"), drawer.GetNonNullHandle (nameof (drawer)));
			}
		}

	}
	[Protocol (Name = "TelriLiaDrawerViewChangedListener", WrapperType = typeof (TelriLiaDrawerViewChangedListenerWrapper))]
	public partial interface ITelriLiaDrawerViewChangedListener : INativeObject, IDisposable {
		[Export ("onMainViewChanged")]
		void OnMainViewChanged ();

		[Export ("onDrawerViewChanged")]
		void OnDrawerViewChanged ();

	}

	internal sealed class TelriLiaDrawerViewChangedListenerWrapper : BaseWrapper, ITelriLiaDrawerViewChangedListener {
		[Preserve (Conditional = true)]
		public TelriLiaDrawerViewChangedListenerWrapper (NativeHandle handle, bool owns) : base (handle, owns) { }

		[Export ("onMainViewChanged")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public void OnMainViewChanged ()
		{
			global::ApiDefinition.Messaging.void_objc_msgSend (this.Handle, Selector.GetHandle ("onMainViewChanged"));
		}

		[Export ("onDrawerViewChanged")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public void OnDrawerViewChanged ()
		{
			global::ApiDefinition.Messaging.void_objc_msgSend (this.Handle, Selector.GetHandle ("onDrawerViewChanged"));
		}

	}

	[Protocol]
	[Register ("ApiDefinition__DevExpress_iOS_Navigation_TelriLiaDrawerViewChangedListener", false)]
	[Model]
	public abstract partial class TelriLiaDrawerViewChangedListener : NSObject, ITelriLiaDrawerViewChangedListener {
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("init")]
		protected TelriLiaDrawerViewChangedListener () : base (NSObjectFlag.Empty)
		{
			IsDirectBinding = false;
			InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("init")), "init");
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected TelriLiaDrawerViewChangedListener (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = false;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal TelriLiaDrawerViewChangedListener (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = false;
		}

		[Export ("onMainViewChanged")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void OnMainViewChanged ()
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("onDrawerViewChanged")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void OnDrawerViewChanged ()
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

	}

}
