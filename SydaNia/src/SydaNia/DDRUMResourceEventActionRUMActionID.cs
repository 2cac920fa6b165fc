/*
 * Wraps a native identifier object that can carry its value either as a single string or as an
 * array of strings. Each property sends its selector to the native object, directly or through the
 * superclass as IsDirectBinding decides, and converts the reply to managed strings. Nothing in the
 * code shows which property will be set for a given instance, so callers should check both for
 * null.
 */
using System;
using System.ComponentModel;
using CoreFoundation;
using ObjCRuntime;
using Foundation;

namespace SydaNia {
	[Register ("_TtC11SydaNia35DDRUMResourceEventActionRUMActionID", true)]
	public class DDRUMResourceEventActionRUMActionID : NSObject {
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("_TtC11SydaNia35DDRUMResourceEventActionRUMActionID");

		public override NativeHandle ClassHandle { get { return class_ptr; } }

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		protected DDRUMResourceEventActionRUMActionID (NSObjectFlag t) : base (t)
		{
			// Set by both constructors, because every getter in this class branches on it before
			// sending a message.
			IsDirectBinding = GetType ().Assembly == ApiDefinitions.Messaging.this_assembly;
		}

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		protected internal DDRUMResourceEventActionRUMActionID (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinitions.Messaging.this_assembly;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		
		public virtual string String {
			// The single-string form of the identifier; CFString.FromHandle turns a nil reply into
			// null.
			[Export ("string")]
			get {
				if (IsDirectBinding) {
					return CFString.FromHandle (ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("string")));
				} else {
					return CFString.FromHandle (ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("string")));
				}
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		
		public virtual string[] StringsArray {
			// The Copy semantic matches the native property's declaration.
			// CFArray.StringArrayFromHandle converts the native array into a new managed string[]
			// on each read, so changing the returned array never affects the native object.
			[Export ("stringsArray", ArgumentSemantic.Copy)]
			get {
				if (IsDirectBinding) {
					return CFArray.StringArrayFromHandle (ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("stringsArray")));
				} else {
					return CFArray.StringArrayFromHandle (ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("stringsArray")));
				}
			}
		}
	}
}
