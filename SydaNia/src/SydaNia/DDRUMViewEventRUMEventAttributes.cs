/*
 * Presents a native object that holds a context dictionary as a managed NSObject with one
 * read-only property. The getter sends contextInfo to the object, or to its superclass when
 * IsDirectBinding is false, and wraps the returned pointer as an NSDictionary keyed by NSString.
 */
#pragma warning disable APL0003

using System.ComponentModel;

using Foundation;
using ObjCRuntime;
using UIKit;

namespace SydaNia {
	[Register ("_TtC11SydaNia32DDRUMViewEventRUMEventAttributes", true)]
	public partial class DDRUMViewEventRUMEventAttributes : NSObject {
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("_TtC11SydaNia32DDRUMViewEventRUMEventAttributes");

		public override NativeHandle ClassHandle {
			get {
				return class_ptr;
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected DDRUMViewEventRUMEventAttributes (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinitions.Messaging.this_assembly;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal DDRUMViewEventRUMEventAttributes (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinitions.Messaging.this_assembly;
		}

		/// <summary>
		/// The Copy semantic describes how the native property stores the dictionary. Each read
		/// wraps the current native value, or returns null if it is nil.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("contextInfo", ArgumentSemantic.Copy)]
		public virtual NSDictionary<NSString, NSObject>? ContextInfo {
			get {
				NSDictionary<NSString, NSObject>? ret;
				if (IsDirectBinding) {
					// The NSString and NSObject type arguments only shape the managed view. Entry
					// values can be any NSObject subclass, so callers need to check their types
					// before casting.
					ret = Runtime.GetNSObject<NSDictionary<NSString, NSObject>>(global::ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("contextInfo")));
				} else {
					ret = Runtime.GetNSObject<NSDictionary<NSString, NSObject>>(global::ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("contextInfo")));
				}
				return ret;
			}
		}
	}
}
