/*
 * Wraps a native container object that exposes two read-only values: a Source enum read from a
 * native integer, and a nested view object. Both getters send their selector directly or through
 * the native superclass, depending on IsDirectBinding, which both constructors set. Nothing is
 * cached, so every access messages the native object again.
 */
using System.ComponentModel;
using CoreFoundation;
using ObjCRuntime;
using Foundation;

namespace SydaNia {
	[Register ("_TtC11SydaNia27DDRUMResourceEventContainer", true)]
	public class DDRUMResourceEventContainer : NSObject {
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("_TtC11SydaNia27DDRUMResourceEventContainer");

		public override NativeHandle ClassHandle { get { return class_ptr; } }

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		protected DDRUMResourceEventContainer (NSObjectFlag t) : base (t)
		{
			// Compares the runtime type's assembly with the messaging helpers' assembly; only a
			// match allows direct sends.
			IsDirectBinding = GetType ().Assembly == ApiDefinitions.Messaging.this_assembly;
		}

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		protected internal DDRUMResourceEventContainer (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinitions.Messaging.this_assembly;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		
		public virtual DDRUMResourceEventContainerSource Source {
			// No argument semantic applies, because the native reply is an integer rather than an
			// object.
			[Export ("source")]
			get {
				DDRUMResourceEventContainerSource ret;
				if (IsDirectBinding) {
					// Widened to long and cast to the enum without any check, so a native value
					// that matches no member still comes through as a numbered, unnamed enum
					// value.
					ret = (DDRUMResourceEventContainerSource) (long) ApiDefinitions.Messaging.IntPtr_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("source"));
				} else {
					ret = (DDRUMResourceEventContainerSource) (long) ApiDefinitions.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("source"));
				}
				return ret;
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		
		public virtual DDRUMResourceEventContainerView View {
			// The reply handle is wrapped as DDRUMResourceEventContainerView, or returned as null
			// when the container has no view.
			[Export ("view", ArgumentSemantic.Retain)]
			get  {
				DDRUMResourceEventContainerView ret;
				if (IsDirectBinding) {
					ret = Runtime.GetNSObject<DDRUMResourceEventContainerView> (ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("view")));
				} else {
					ret = Runtime.GetNSObject<DDRUMResourceEventContainerView> (ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("view")));
				}
				return ret;
			}
		}
	}
}
