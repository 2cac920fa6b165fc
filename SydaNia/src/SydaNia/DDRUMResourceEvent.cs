/*
 * Exposes a native event object to managed code as a read-only wrapper. Each property sends its
 * own selector to the native instance and converts the reply: object-valued replies become managed
 * wrappers of nested native objects (such as the Action, Application and Container types alongside
 * it), string replies become managed strings, and Source is read as a raw integer and cast to an
 * enum. Both constructors set IsDirectBinding, and every getter reads it to choose between a plain
 * message to Handle and a superclass message to SuperHandle. No property has a setter, so nothing
 * in this type changes the native object.
 */
using System;
using System.ComponentModel;
using CoreFoundation;
using ObjCRuntime;
using Foundation;

namespace SydaNia {
	/// <summary>
	/// The true flag marks this as a wrapper over an existing native class, so the runtime maps to
	/// that class instead of registering a new one. The same name string is looked up for class_ptr
	/// below, so the two must stay identical.
	/// </summary>
	[Register ("_TtC11SydaNia18DDRUMResourceEvent", true)]
	public class DDRUMResourceEvent : NSObject {
		/// <summary>
		/// Resolved once, when the type is first initialized, and returned by ClassHandle so the
		/// base NSObject code works against this native class instead of its own.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("_TtC11SydaNia18DDRUMResourceEvent");

		public override NativeHandle ClassHandle { get { return class_ptr; } }

		/// <summary>
		/// Meant for subclasses that set up the native object themselves; passing the flag lets the
		/// base constructor skip creating a default native instance.
		/// </summary>
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		protected DDRUMResourceEvent (NSObjectFlag t) : base (t)
		{
			// Compares the runtime type's assembly, not the declared one. A plain instance of this
			// class gives true, so getters message the object directly. A managed subclass
			// declared in another assembly gives false, and every getter then switches to the
			// superclass send.
			IsDirectBinding = GetType ().Assembly == ApiDefinitions.Messaging.this_assembly;
		}

		/// <summary>
		/// Wraps a native instance that already exists, for example when a parent object's getter
		/// hands a returned handle to Runtime.GetNSObject.
		/// </summary>
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		protected internal DDRUMResourceEvent (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinitions.Messaging.this_assembly;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		
		public virtual DDRUMResourceEventAction Action {
			// The Export name and the literal passed to Selector.GetHandle in both branches must
			// match the native selector. If one is renamed without the other, the message goes to
			// a selector the native object does not answer.
			[Export ("action", ArgumentSemantic.Retain)]
			get  {
				DDRUMResourceEventAction ret;
				// The direct send dispatches through the object's own class. The super send on
				// SuperHandle starts the lookup at the native superclass, so a subclass that
				// overrides this property and calls base reaches the native getter rather than
				// re-entering its own override.
				if (IsDirectBinding) {
					// Runtime.GetNSObject turns the returned handle into a managed wrapper of the
					// requested type, and a nil handle comes back as null. Callers must therefore
					// null-check each nested object before reading its members.
					ret = Runtime.GetNSObject<DDRUMResourceEventAction> (ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("action")));
				} else {
					ret = Runtime.GetNSObject<DDRUMResourceEventAction> (ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("action")));
				}
				return ret;
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		
		public virtual DDRUMResourceEventApplication Application {
			// Same pattern as Action: one selector send, with the handle wrapped as a
			// DDRUMResourceEventApplication or returned as null when the native value is nil.
			[Export ("application", ArgumentSemantic.Retain)]
			get  {
				DDRUMResourceEventApplication ret;
				if (IsDirectBinding) {
					ret = Runtime.GetNSObject<DDRUMResourceEventApplication> (ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("application")));
				} else {
					ret = Runtime.GetNSObject<DDRUMResourceEventApplication> (ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("application")));
				}
				return ret;
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		
		public virtual string BuildId {
			// CFString.FromHandle builds a managed string from the returned native string, and a
			// nil reply gives null. A new managed string is created on every read, so callers that
			// read it repeatedly may want to cache it.
			[Export ("buildId")]
			get {
				if (IsDirectBinding) {
					return CFString.FromHandle (ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("buildId")));
				} else {
					return CFString.FromHandle (ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("buildId")));
				}
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		
		public virtual string BuildVersion {
			// Read like BuildId: a plain string reply, converted on each access, with null for
			// nil.
			[Export ("buildVersion")]
			get {
				if (IsDirectBinding) {
					return CFString.FromHandle (ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("buildVersion")));
				} else {
					return CFString.FromHandle (ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("buildVersion")));
				}
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		
		public virtual DDRUMResourceEventRUMCITest CiTest {
			// Returns the nested test object as a DDRUMResourceEventRUMCITest wrapper, or null
			// when the native property is nil.
			[Export ("ciTest", ArgumentSemantic.Retain)]
			get  {
				DDRUMResourceEventRUMCITest ret;
				if (IsDirectBinding) {
					ret = Runtime.GetNSObject<DDRUMResourceEventRUMCITest> (ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("ciTest")));
				} else {
					ret = Runtime.GetNSObject<DDRUMResourceEventRUMCITest> (ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("ciTest")));
				}
				return ret;
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		
		public virtual DDRUMResourceEventRUMConnectivity Connectivity {
			// Each read sends the selector again and wraps whatever handle comes back; there is no
			// caching in this class, so the result always reflects the current native value.
			[Export ("connectivity", ArgumentSemantic.Retain)]
			get  {
				DDRUMResourceEventRUMConnectivity ret;
				if (IsDirectBinding) {
					ret = Runtime.GetNSObject<DDRUMResourceEventRUMConnectivity> (ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("connectivity")));
				} else {
					ret = Runtime.GetNSObject<DDRUMResourceEventRUMConnectivity> (ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("connectivity")));
				}
				return ret;
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		
		public virtual DDRUMResourceEventContainer Container {
			// The container object is itself a wrapper with its own Source enum and View, read
			// through the same direct-or-super choice.
			[Export ("container", ArgumentSemantic.Retain)]
			get  {
				DDRUMResourceEventContainer ret;
				if (IsDirectBinding) {
					ret = Runtime.GetNSObject<DDRUMResourceEventContainer> (ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("container")));
				} else {
					ret = Runtime.GetNSObject<DDRUMResourceEventContainer> (ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("container")));
				}
				return ret;
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		
		public virtual DDRUMResourceEventRUMEventAttributes Context {
			// Despite the property name, the managed type returned is
			// DDRUMResourceEventRUMEventAttributes, so callers must cast or use members of that
			// type.
			[Export ("context", ArgumentSemantic.Retain)]
			get  {
				DDRUMResourceEventRUMEventAttributes ret;
				if (IsDirectBinding) {
					ret = Runtime.GetNSObject<DDRUMResourceEventRUMEventAttributes> (ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("context")));
				} else {
					ret = Runtime.GetNSObject<DDRUMResourceEventRUMEventAttributes> (ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("context")));
				}
				return ret;
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		
		public virtual NSNumber Date {
			// The value is boxed as an NSNumber rather than a primitive, so a missing value reads
			// as null instead of zero, and callers must extract the number themselves. Nothing
			// here fixes the units.
			[Export ("date", ArgumentSemantic.Retain)]
			get  {
				NSNumber ret;
				if (IsDirectBinding) {
					ret = Runtime.GetNSObject<NSNumber> (ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("date")));
				} else {
					ret = Runtime.GetNSObject<NSNumber> (ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("date")));
				}
				return ret;
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		
		public virtual DDRUMResourceEventDD Dd {
			[Export ("dd", ArgumentSemantic.Retain)]
			get  {
				DDRUMResourceEventDD ret;
				if (IsDirectBinding) {
					ret = Runtime.GetNSObject<DDRUMResourceEventDD> (ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("dd")));
				} else {
					ret = Runtime.GetNSObject<DDRUMResourceEventDD> (ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("dd")));
				}
				return ret;
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		
		public virtual DDRUMResourceEventRUMDevice Device {
			[Export ("device", ArgumentSemantic.Retain)]
			get  {
				DDRUMResourceEventRUMDevice ret;
				if (IsDirectBinding) {
					ret = Runtime.GetNSObject<DDRUMResourceEventRUMDevice> (ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("device")));
				} else {
					ret = Runtime.GetNSObject<DDRUMResourceEventRUMDevice> (ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("device")));
				}
				return ret;
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		
		public virtual DDRUMResourceEventDisplay Display {
			// Wrapped exactly as the other nested objects: the handle from the display selector
			// becomes a DDRUMResourceEventDisplay, or null.
			[Export ("display", ArgumentSemantic.Retain)]
			get  {
				DDRUMResourceEventDisplay ret;
				if (IsDirectBinding) {
					ret = Runtime.GetNSObject<DDRUMResourceEventDisplay> (ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("display")));
				} else {
					ret = Runtime.GetNSObject<DDRUMResourceEventDisplay> (ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("display")));
				}
				return ret;
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		
		public virtual DDRUMResourceEventRUMOperatingSystem Os {
			[Export ("os", ArgumentSemantic.Retain)]
			get  {
				DDRUMResourceEventRUMOperatingSystem ret;
				if (IsDirectBinding) {
					ret = Runtime.GetNSObject<DDRUMResourceEventRUMOperatingSystem> (ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("os")));
				} else {
					ret = Runtime.GetNSObject<DDRUMResourceEventRUMOperatingSystem> (ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("os")));
				}
				return ret;
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		
		public virtual DDRUMResourceEventResource Resource {
			// The resource part of the event, returned as a DDRUMResourceEventResource wrapper
			// built from the current native handle on each read.
			[Export ("resource", ArgumentSemantic.Retain)]
			get  {
				DDRUMResourceEventResource ret;
				if (IsDirectBinding) {
					ret = Runtime.GetNSObject<DDRUMResourceEventResource> (ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("resource")));
				} else {
					ret = Runtime.GetNSObject<DDRUMResourceEventResource> (ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("resource")));
				}
				return ret;
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		
		public virtual string Service {
			// A string reply converted through CFString.FromHandle, with nil giving null as in the
			// other string getters.
			[Export ("service")]
			get {
				if (IsDirectBinding) {
					return CFString.FromHandle (ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("service")));
				} else {
					return CFString.FromHandle (ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("service")));
				}
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		
		public virtual DDRUMResourceEventSession Session {
			// Returns the session object wrapper; like the others, the reply is not stored, so two
			// reads may return different wrappers if the native value changes between them.
			[Export ("session", ArgumentSemantic.Retain)]
			get  {
				DDRUMResourceEventSession ret;
				if (IsDirectBinding) {
					ret = Runtime.GetNSObject<DDRUMResourceEventSession> (ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("session")));
				} else {
					ret = Runtime.GetNSObject<DDRUMResourceEventSession> (ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("session")));
				}
				return ret;
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		
		public virtual DDRUMResourceEventSource Source {
			// Unlike the object getters, this selector returns a native integer rather than an
			// object, so the Export carries no argument semantic and no wrapper is created.
			[Export ("source")]
			get {
				DDRUMResourceEventSource ret;
				if (IsDirectBinding) {
					// The native integer is widened to long and cast straight to the enum. Nothing
					// checks the value, so a number that matches no named member still converts
					// and yields an unnamed enum value.
					ret = (DDRUMResourceEventSource) (long) ApiDefinitions.Messaging.IntPtr_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("source"));
				} else {
					ret = (DDRUMResourceEventSource) (long) ApiDefinitions.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("source"));
				}
				return ret;
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		
		public virtual DDRUMResourceEventRUMSyntheticsTest Synthetics {
			// The synthetics object is wrapped as DDRUMResourceEventRUMSyntheticsTest, or null
			// when the native event carries none.
			[Export ("synthetics", ArgumentSemantic.Retain)]
			get  {
				DDRUMResourceEventRUMSyntheticsTest ret;
				if (IsDirectBinding) {
					ret = Runtime.GetNSObject<DDRUMResourceEventRUMSyntheticsTest> (ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("synthetics")));
				} else {
					ret = Runtime.GetNSObject<DDRUMResourceEventRUMSyntheticsTest> (ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("synthetics")));
				}
				return ret;
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		
		public virtual string Type {
			// The event's type is returned as free text rather than an enum, so comparisons
			// against it are plain string comparisons.
			[Export ("type")]
			get {
				if (IsDirectBinding) {
					return CFString.FromHandle (ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("type")));
				} else {
					return CFString.FromHandle (ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("type")));
				}
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		
		public virtual DDRUMResourceEventRUMUser Usr {
			// Returns the user object wrapper built from the usr selector's reply, or null when
			// the native property is nil.
			[Export ("usr", ArgumentSemantic.Retain)]
			get  {
				DDRUMResourceEventRUMUser ret;
				if (IsDirectBinding) {
					ret = Runtime.GetNSObject<DDRUMResourceEventRUMUser> (ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("usr")));
				} else {
					ret = Runtime.GetNSObject<DDRUMResourceEventRUMUser> (ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("usr")));
				}
				return ret;
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		
		public virtual string Version {
			// Another string reply, converted on each read with null for nil.
			[Export ("version")]
			get {
				if (IsDirectBinding) {
					return CFString.FromHandle (ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("version")));
				} else {
					return CFString.FromHandle (ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("version")));
				}
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		
		public virtual DDRUMResourceEventView View {
			// The view wrapper is a different type from the container's view wrapper
			// (DDRUMResourceEventContainerView), even though both are read from a selector named
			// view.
			[Export ("view", ArgumentSemantic.Retain)]
			get  {
				DDRUMResourceEventView ret;
				if (IsDirectBinding) {
					ret = Runtime.GetNSObject<DDRUMResourceEventView> (ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("view")));
				} else {
					ret = Runtime.GetNSObject<DDRUMResourceEventView> (ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("view")));
				}
				return ret;
			}
		}
	}
}
