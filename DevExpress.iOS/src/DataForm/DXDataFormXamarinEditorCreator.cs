/*
 * Wraps a native editor-creator class: each member forwards its call as an Objective-C message to
 * the native object and converts the reply to a managed type. The class handle is looked up once
 * by name and shared by all instances. Each constructor decides IsDirectBinding. Later calls use
 * that flag to choose between sending to Handle and sending to the native superclass through
 * SuperHandle.
 */
using System;
using System.ComponentModel;
using System.Runtime.Versioning;

using CoreGraphics;
using Foundation;
using ObjCRuntime;
using UIKit;

namespace DevExpress.iOS.DataForm {
	/// <summary>
	///    
	///      <para>The implementation of an instance responsible for creating editors in a Xamarin application.</para>
	///    
	/// </summary>
	[Register("DXDataFormXamarinEditorCreator", true)]
	public class DXDataFormXamarinEditorCreator : NSObject, IDataFormEditorCreator {
		/// <summary>
		/// Resolved once, when the type is first used, from the registered native class name;
		/// ClassHandle returns it to the runtime.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("DXDataFormXamarinEditorCreator");
		public override NativeHandle ClassHandle { get { return class_ptr; } }
		
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("init")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public DXDataFormXamarinEditorCreator () : base (NSObjectFlag.Empty)
		{
			// IsDirectBinding is true only when the runtime type lives in this binding's own
			// assembly, that is, when it is not a subclass defined elsewhere. A subclass sends to
			// the native superclass, so the native implementation runs instead of being dispatched
			// back to a managed override.
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
			if (IsDirectBinding) {
				InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("init")), "init");
			} else {
				InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("init")), "init");
			}
		}

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		protected DXDataFormXamarinEditorCreator (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
		}

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		protected internal DXDataFormXamarinEditorCreator (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
		}

		[Export ("create:for:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual IDXDataFormEditorItem Create (EditorType kind, NSIndexPath path)
		{
			// A null path throws ArgumentNullException naming "path" before any message is sent.
			var path__handle__ = path.GetNonNullHandle (nameof (path));
			if (IsDirectBinding) {
				// The enum value is widened through long to a pointer-sized argument. The native
				// result is wrapped as IDXDataFormEditorItem with owns set to false.
				return Runtime.GetINativeObject<IDXDataFormEditorItem> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSend_IntPtr_NativeHandle (this.Handle, Selector.GetHandle ("create:for:"), (IntPtr) (long) kind, path__handle__), false)!;
			} else {
				return Runtime.GetINativeObject<IDXDataFormEditorItem> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper_IntPtr_NativeHandle (this.SuperHandle, Selector.GetHandle ("create:for:"), (IntPtr) (long) kind, path__handle__), false)!;
			}
		}

		[Export ("disposeEditors")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void DisposeEditors ()
		{
			if (IsDirectBinding) {
				// Takes no arguments and returns nothing; the same direct-or-super choice decides
				// which implementation receives disposeEditors.
				global::ApiDefinition.Messaging.void_objc_msgSend (this.Handle, Selector.GetHandle ("disposeEditors"));
			} else {
				global::ApiDefinition.Messaging.void_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("disposeEditors"));
			}
		}

	}
}
