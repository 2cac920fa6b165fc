/*
 * Presents a native Objective-C object, found by the class name given in the Register attribute,
 * as a managed NSObject with four read-only NSNumber values about maximum depth and scroll height.
 * No getter keeps a managed field. Each one sends its selector to the native object on every
 * access and wraps the pointer that comes back as an NSNumber. The two constructors only wrap
 * native instances and set IsDirectBinding. Every getter checks that flag to choose between a
 * normal send and a send to the superclass.
 */
#pragma warning disable APL0003

using System.ComponentModel;

using Foundation;
using ObjCRuntime;
using UIKit;

namespace SydaNia {
	[Register ("_TtC11SydaNia27DDRUMViewEventDisplayScroll", true)]
	public partial class DDRUMViewEventDisplayScroll : NSObject {
		/// <summary>
		/// Resolved once, when the type is first initialised, by looking up the native class under
		/// its registered name. ClassHandle returns it so the runtime knows which native class this
		/// wrapper stands for.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("_TtC11SydaNia27DDRUMViewEventDisplayScroll");

		public override NativeHandle ClassHandle {
			get {
				return class_ptr;
			}
		}

		/// <summary>
		/// Goes through the NSObjectFlag path of the base constructor, which runs no native init
		/// here.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected DDRUMViewEventDisplayScroll (NSObjectFlag t) : base (t)
		{
			// True when the runtime type is declared in the same assembly as the Messaging
			// helpers. It is false for a subclass declared in another assembly, and every getter
			// below branches on it.
			IsDirectBinding = GetType ().Assembly == global::ApiDefinitions.Messaging.this_assembly;
		}

		/// <summary>
		/// Wraps an existing native instance that is identified by its handle.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal DDRUMViewEventDisplayScroll (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinitions.Messaging.this_assembly;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("maxDepth", ArgumentSemantic.Retain)]
		public virtual NSNumber? MaxDepth {
			get {
				NSNumber? ret;
				// In the direct case the selector goes to the object itself. Otherwise the object
				// is a managed subclass, and the send goes to the superclass, so a managed
				// override exported under the same selector is not called back into.
				if (IsDirectBinding) {
					ret = Runtime.GetNSObject<NSNumber>(global::ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("maxDepth")));
				} else {
					ret = Runtime.GetNSObject<NSNumber>(global::ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("maxDepth")));
				}
				return ret;
			}
		}

		/// <summary>
		/// Reads the same way as MaxDepth, with the maxDepthScrollTop selector. The nullable type
		/// allows a nil native value to come back as null.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("maxDepthScrollTop", ArgumentSemantic.Retain)]
		public virtual NSNumber? MaxDepthScrollTop {
			get {
				NSNumber? ret;
				if (IsDirectBinding) {
					ret = Runtime.GetNSObject<NSNumber>(global::ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("maxDepthScrollTop")));
				} else {
					ret = Runtime.GetNSObject<NSNumber>(global::ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("maxDepthScrollTop")));
				}
				return ret;
			}
		}

		/// <summary>
		/// The Retain semantic in Export describes how the native property holds its value. This
		/// getter only reads it, and the class offers no setter.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("maxScrollHeight", ArgumentSemantic.Retain)]
		public virtual NSNumber? MaxScrollHeight {
			get {
				NSNumber? ret;
				if (IsDirectBinding) {
					ret = Runtime.GetNSObject<NSNumber>(global::ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("maxScrollHeight")));
				} else {
					ret = Runtime.GetNSObject<NSNumber>(global::ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("maxScrollHeight")));
				}
				return ret;
			}
		}

		/// <summary>
		/// Selector.GetHandle resolves the selector name on every read, and nothing is cached, so
		/// two reads can differ if the native value changes between them.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("maxScrollHeightTime", ArgumentSemantic.Retain)]
		public virtual NSNumber? MaxScrollHeightTime {
			get {
				NSNumber? ret;
				if (IsDirectBinding) {
					ret = Runtime.GetNSObject<NSNumber>(global::ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("maxScrollHeightTime")));
				} else {
					ret = Runtime.GetNSObject<NSNumber>(global::ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("maxScrollHeightTime")));
				}
				return ret;
			}
		}
	}
}
