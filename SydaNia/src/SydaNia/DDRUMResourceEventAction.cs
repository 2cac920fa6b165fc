/*
 * Wraps a native action object with a single read-only property, Id. Reading Id sends its selector
 * either straight to the object or to its native superclass, depending on the IsDirectBinding flag
 * the constructors set. The reply is then wrapped as a DDRUMResourceEventActionRUMActionID.
 */
using System.ComponentModel;
using CoreFoundation;
using ObjCRuntime;
using Foundation;

namespace SydaNia {
	/// <summary>
	/// The registered name must equal the string used for class_ptr, because both identify the same
	/// native class.
	/// </summary>
	[Register ("_TtC11SydaNia24DDRUMResourceEventAction", true)]
	public class DDRUMResourceEventAction : NSObject {
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("_TtC11SydaNia24DDRUMResourceEventAction");

		public override NativeHandle ClassHandle { get { return class_ptr; } }

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		protected DDRUMResourceEventAction (NSObjectFlag t) : base (t)
		{
			// True only when the runtime type comes from the same assembly as the messaging
			// helpers, so managed subclasses elsewhere use the superclass send.
			IsDirectBinding = GetType ().Assembly == ApiDefinitions.Messaging.this_assembly;
		}

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		protected internal DDRUMResourceEventAction (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinitions.Messaging.this_assembly;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		
		public virtual DDRUMResourceEventActionRUMActionID Id {
			// The reply is an object, not a string: callers get a
			// DDRUMResourceEventActionRUMActionID and read its String or StringsArray. A nil
			// native value gives null.
			[Export ("id", ArgumentSemantic.Retain)]
			get  {
				DDRUMResourceEventActionRUMActionID ret;
				if (IsDirectBinding) {
					ret = Runtime.GetNSObject<DDRUMResourceEventActionRUMActionID> (ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("id")));
				} else {
					ret = Runtime.GetNSObject<DDRUMResourceEventActionRUMActionID> (ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("id")));
				}
				return ret;
			}
		}
	}
}
