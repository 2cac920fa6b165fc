// The classes the binding generator makes from the definitions of MivaFenViewScrolledEventArgs, Promise in MivaFen.cs.
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using CoreFoundation;
using Foundation;
using ObjCRuntime;
using UIKit;
using CoreGraphics;

namespace DevExpress.iOS.Grid {
	[Register ("MivaFenViewScrolledEventArgs", true)]
	public partial class MivaFenViewScrolledEventArgs : NSObject {
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("MivaFenViewScrolledEventArgs");

		public override NativeHandle ClassHandle => class_ptr;

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("init")]
		public MivaFenViewScrolledEventArgs () : base (NSObjectFlag.Empty)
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
		protected MivaFenViewScrolledEventArgs (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal MivaFenViewScrolledEventArgs (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual double DeltaX {
			[Export ("deltaX")]
			get {
				double ret;
				if (IsDirectBinding) {
					ret = global::ApiDefinition.Messaging.Double_objc_msgSend (this.Handle, Selector.GetHandle ("deltaX"));
				} else {
					ret = global::ApiDefinition.Messaging.Double_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("deltaX"));
				}
				return ret;
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual double DeltaY {
			[Export ("deltaY")]
			get {
				double ret;
				if (IsDirectBinding) {
					ret = global::ApiDefinition.Messaging.Double_objc_msgSend (this.Handle, Selector.GetHandle ("deltaY"));
				} else {
					ret = global::ApiDefinition.Messaging.Double_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("deltaY"));
				}
				return ret;
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual double ExtentHeight {
			[Export ("extentHeight")]
			get {
				double ret;
				if (IsDirectBinding) {
					ret = global::ApiDefinition.Messaging.Double_objc_msgSend (this.Handle, Selector.GetHandle ("extentHeight"));
				} else {
					ret = global::ApiDefinition.Messaging.Double_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("extentHeight"));
				}
				return ret;
			}
			[Export ("setExtentHeight:")]
			set {
				if (IsDirectBinding) {
					global::ApiDefinition.Messaging.void_objc_msgSend_Double (this.Handle, Selector.GetHandle ("setExtentHeight:"), value);
				} else {
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_Double (this.SuperHandle, Selector.GetHandle ("setExtentHeight:"), value);
				}
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual double ExtentWidth {
			[Export ("extentWidth")]
			get {
				double ret;
				if (IsDirectBinding) {
					ret = global::ApiDefinition.Messaging.Double_objc_msgSend (this.Handle, Selector.GetHandle ("extentWidth"));
				} else {
					ret = global::ApiDefinition.Messaging.Double_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("extentWidth"));
				}
				return ret;
			}
			[Export ("setExtentWidth:")]
			set {
				if (IsDirectBinding) {
					global::ApiDefinition.Messaging.void_objc_msgSend_Double (this.Handle, Selector.GetHandle ("setExtentWidth:"), value);
				} else {
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_Double (this.SuperHandle, Selector.GetHandle ("setExtentWidth:"), value);
				}
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual double OffsetX {
			[Export ("offsetX")]
			get {
				double ret;
				if (IsDirectBinding) {
					ret = global::ApiDefinition.Messaging.Double_objc_msgSend (this.Handle, Selector.GetHandle ("offsetX"));
				} else {
					ret = global::ApiDefinition.Messaging.Double_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("offsetX"));
				}
				return ret;
			}
			[Export ("setOffsetX:")]
			set {
				if (IsDirectBinding) {
					global::ApiDefinition.Messaging.void_objc_msgSend_Double (this.Handle, Selector.GetHandle ("setOffsetX:"), value);
				} else {
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_Double (this.SuperHandle, Selector.GetHandle ("setOffsetX:"), value);
				}
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual double OffsetY {
			[Export ("offsetY")]
			get {
				double ret;
				if (IsDirectBinding) {
					ret = global::ApiDefinition.Messaging.Double_objc_msgSend (this.Handle, Selector.GetHandle ("offsetY"));
				} else {
					ret = global::ApiDefinition.Messaging.Double_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("offsetY"));
				}
				return ret;
			}
			[Export ("setOffsetY:")]
			set {
				if (IsDirectBinding) {
					global::ApiDefinition.Messaging.void_objc_msgSend_Double (this.Handle, Selector.GetHandle ("setOffsetY:"), value);
				} else {
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_Double (this.SuperHandle, Selector.GetHandle ("setOffsetY:"), value);
				}
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual double ViewportHeight {
			[Export ("viewportHeight")]
			get {
				double ret;
				if (IsDirectBinding) {
					ret = global::ApiDefinition.Messaging.Double_objc_msgSend (this.Handle, Selector.GetHandle ("viewportHeight"));
				} else {
					ret = global::ApiDefinition.Messaging.Double_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("viewportHeight"));
				}
				return ret;
			}
			[Export ("setViewportHeight:")]
			set {
				if (IsDirectBinding) {
					global::ApiDefinition.Messaging.void_objc_msgSend_Double (this.Handle, Selector.GetHandle ("setViewportHeight:"), value);
				} else {
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_Double (this.SuperHandle, Selector.GetHandle ("setViewportHeight:"), value);
				}
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual double ViewportWidth {
			[Export ("viewportWidth")]
			get {
				double ret;
				if (IsDirectBinding) {
					ret = global::ApiDefinition.Messaging.Double_objc_msgSend (this.Handle, Selector.GetHandle ("viewportWidth"));
				} else {
					ret = global::ApiDefinition.Messaging.Double_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("viewportWidth"));
				}
				return ret;
			}
			[Export ("setViewportWidth:")]
			set {
				if (IsDirectBinding) {
					global::ApiDefinition.Messaging.void_objc_msgSend_Double (this.Handle, Selector.GetHandle ("setViewportWidth:"), value);
				} else {
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_Double (this.SuperHandle, Selector.GetHandle ("setViewportWidth:"), value);
				}
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual int FirstVisibleRowIndex {
			[Export ("firstVisibleRowIndex")]
			get {
				int ret;
				if (IsDirectBinding) {
					ret = global::ApiDefinition.Messaging.int_objc_msgSend (this.Handle, Selector.GetHandle ("firstVisibleRowIndex"));
				} else {
					ret = global::ApiDefinition.Messaging.int_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("firstVisibleRowIndex"));
				}
				return ret;
			}
			[Export ("setFirstVisibleRowIndex:")]
			set {
				if (IsDirectBinding) {
					global::ApiDefinition.Messaging.void_objc_msgSend_int (this.Handle, Selector.GetHandle ("setFirstVisibleRowIndex:"), value);
				} else {
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_int (this.SuperHandle, Selector.GetHandle ("setFirstVisibleRowIndex:"), value);
				}
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual int LastVisibleRowIndex {
			[Export ("lastVisibleRowIndex")]
			get {
				int ret;
				if (IsDirectBinding) {
					ret = global::ApiDefinition.Messaging.int_objc_msgSend (this.Handle, Selector.GetHandle ("lastVisibleRowIndex"));
				} else {
					ret = global::ApiDefinition.Messaging.int_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("lastVisibleRowIndex"));
				}
				return ret;
			}
			[Export ("setLastVisibleRowIndex:")]
			set {
				if (IsDirectBinding) {
					global::ApiDefinition.Messaging.void_objc_msgSend_int (this.Handle, Selector.GetHandle ("setLastVisibleRowIndex:"), value);
				} else {
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_int (this.SuperHandle, Selector.GetHandle ("setLastVisibleRowIndex:"), value);
				}
			}
		}

	}
	[Register ("Promise", true)]
	public partial class Promise : NSObject {
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("Promise");

		public override NativeHandle ClassHandle => class_ptr;

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("init")]
		public Promise () : base (NSObjectFlag.Empty)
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
		protected Promise (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal Promise (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
		}

		[Export ("reject")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void Reject ()
		{
			if (IsDirectBinding) {
				global::ApiDefinition.Messaging.void_objc_msgSend (this.Handle, Selector.GetHandle ("reject"));
			} else {
				global::ApiDefinition.Messaging.void_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("reject"));
			}
		}

		[Export ("resolve:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void Resolve (NSObject resolve)
		{
			if (IsDirectBinding) {
				global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("resolve:"), resolve.GetHandle ());
			} else {
				global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("resolve:"), resolve.GetHandle ());
			}
		}

		[Export ("then:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual unsafe Promise Then (Action<NSObject> result)
		{
			if (result is null)
				ObjCRuntime.ThrowHelper.ThrowArgumentNullException (nameof (result));
			var block_result = Trampolines.SDActionArity1V2.CreateBlock (result);
			NativeHandle ret;
			try {
				if (IsDirectBinding) {
					ret = global::ApiDefinition.Messaging.NativeHandle_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("then:"), (IntPtr) (&block_result));
				} else {
					ret = global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("then:"), (IntPtr) (&block_result));
				}
			} finally {
				block_result.Dispose ();
			}
			return Runtime.GetNSObject<Promise> (ret);
		}

		[Export ("then:error:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual unsafe Promise Then (Action<NSObject> result, Action onError)
		{
			var block_result = Trampolines.SDActionArity1V2.CreateNullableBlock (result);
			if (onError is null)
				ObjCRuntime.ThrowHelper.ThrowArgumentNullException (nameof (onError));
			var block_onError = Trampolines.SDAction.CreateBlock (onError);
			NativeHandle ret;
			try {
				if (IsDirectBinding) {
					ret = global::ApiDefinition.Messaging.NativeHandle_objc_msgSend_NativeHandle_NativeHandle (this.Handle, Selector.GetHandle ("then:error:"), result is null ? IntPtr.Zero : (IntPtr) (&block_result), (IntPtr) (&block_onError));
				} else {
					ret = global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper_NativeHandle_NativeHandle (this.SuperHandle, Selector.GetHandle ("then:error:"), result is null ? IntPtr.Zero : (IntPtr) (&block_result), (IntPtr) (&block_onError));
				}
			} finally {
				block_result.Dispose ();
				block_onError.Dispose ();
			}
			return Runtime.GetNSObject<Promise> (ret);
		}

	}
}
