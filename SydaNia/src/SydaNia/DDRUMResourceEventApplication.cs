/*
 * Wraps a native application object and exposes its identifier as a managed string. The getter
 * sends the id selector, either directly or to the native superclass depending on IsDirectBinding,
 * and converts the reply with CFString.FromHandle.
 */
using System.ComponentModel;
using CoreFoundation;
using ObjCRuntime;
using Foundation;

namespace SydaNia {
	[Register ("_TtC11SydaNia29DDRUMResourceEventApplication", true)]
	public class DDRUMResourceEventApplication : NSObject {
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("_TtC11SydaNia29DDRUMResourceEventApplication");

		public override NativeHandle ClassHandle { get { return class_ptr; } }

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		protected DDRUMResourceEventApplication (NSObjectFlag t) : base (t)
		{
			// A subclass declared in another assembly makes this false, which sends Id through
			// SuperHandle instead.
			IsDirectBinding = GetType ().Assembly == ApiDefinitions.Messaging.this_assembly;
		}

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		protected internal DDRUMResourceEventApplication (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinitions.Messaging.this_assembly;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		
		public virtual string Id {
			// Here the id selector returns a plain string, unlike the Action wrapper, whose id
			// returns a nested object. A nil value reads as null.
			[Export ("id")]
			get {
				if (IsDirectBinding) {
					return CFString.FromHandle (ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("id")));
				} else {
					return CFString.FromHandle (ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("id")));
				}
			}
		}
	}
}
