/*
 * Exposes native Objective-C classes and protocols to C# as NSObject subclasses whose members
 * forward each call through objc_msgSend, looking up the selector by name. Three classes get their
 * instances from native class-level factories or from an initializer, and wrap the returned handle
 * with Runtime.GetNSObject. Two protocols each have a model base class, which managed code
 * subclasses to answer the callback, and an internal wrapper that forwards the same selector to an
 * existing native object. Each class keeps its native class handle in a static class_ptr field,
 * which ClassHandle returns.
 */
namespace SydaNia {
	[Foundation.Register ("_TtC11SydaNia23DDTraceSamplingStrategy", true)]
	public class DDTraceSamplingStrategy : Foundation.NSObject {

		/// <summary>
		/// Returns the handle resolved once in class_ptr, so the base NSObject uses this native
		/// class when it allocates and messages instances, with no new lookup by name.
		/// </summary>
		public override ObjCRuntime.NativeHandle ClassHandle { get { return class_ptr; } }

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Advanced)]
		protected DDTraceSamplingStrategy (Foundation.NSObjectFlag t) : base (t)
		{
			// True only when the object's runtime type comes from this same assembly. A subclass
			// declared elsewhere is registered as its own native class, so instance calls on it
			// must be sent to the superclass instead.
			IsDirectBinding = GetType ().Assembly == typeof (DDTraceSamplingStrategy).Assembly;
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Advanced)]
		protected internal DDTraceSamplingStrategy (ObjCRuntime.NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == typeof (DDTraceSamplingStrategy).Assembly;
		}

		/// <summary>
		/// Sends a class message to class_ptr rather than to an instance. The float goes to native
		/// code with no range check here, and GetNSObject turns a nil result into null.
		/// </summary>
		[Foundation.Export ("customWithSampleRate:")]
		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		public static SydaNia.DDTraceSamplingStrategy CustomWithSampleRate (float sampleRate)
		{
			return ObjCRuntime.Runtime.GetNSObject<SydaNia.DDTraceSamplingStrategy> (ApiDefinitions.Messaging.NativeHandle_objc_msgSend_float (class_ptr, ObjCRuntime.Selector.GetHandle ("customWithSampleRate:"), sampleRate));
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		public static SydaNia.DDTraceSamplingStrategy HeadBased {
			// Sends the message on every access; the getter keeps no cached value.
			[Foundation.Export ("headBased")]
			get {
				return ObjCRuntime.Runtime.GetNSObject<SydaNia.DDTraceSamplingStrategy> (ApiDefinitions.Messaging.NativeHandle_objc_msgSend (class_ptr, ObjCRuntime.Selector.GetHandle ("headBased")));
			}
		}
		/// <summary>
		/// Resolved once when the type initializes. The name must match the Register attribute
		/// above, or the handle will not point at this class.
		/// </summary>
		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		static readonly ObjCRuntime.NativeHandle class_ptr = ObjCRuntime.Class.GetHandle ("_TtC11SydaNia23DDTraceSamplingStrategy");
	}
}
namespace SydaNia {
	/// <summary>
	/// Holds one DDTraceFirstPartyHostsTracing value, set at construction and replaceable later
	/// through SetFirstPartyHostsTracing.
	/// </summary>
	[Foundation.Register ("_TtC11SydaNia25DDTraceURLSessionTracking", true)]
	public class DDTraceURLSessionTracking : Foundation.NSObject {

		public override ObjCRuntime.NativeHandle ClassHandle { get { return class_ptr; } }

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Advanced)]
		protected DDTraceURLSessionTracking (Foundation.NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == typeof (DDTraceURLSessionTracking).Assembly;
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Advanced)]
		protected internal DDTraceURLSessionTracking (ObjCRuntime.NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == typeof (DDTraceURLSessionTracking).Assembly;
		}

		/// <summary>
		/// Designated initializer. Passing null throws ArgumentNullException from GetNonNullHandle
		/// before any native message is sent, so no half-built native object is left behind.
		/// </summary>
		[Foundation.Export ("initWithFirstPartyHostsTracing:")]
		[ObjCRuntime.DesignatedInitializer]
		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		public DDTraceURLSessionTracking (SydaNia.DDTraceFirstPartyHostsTracing firstPartyHostsTracing) : base (Foundation.NSObjectFlag.Empty)
		{
			ObjCRuntime.NativeHandle arg0 = ObjCRuntime.NativeObjectExtensions.GetNonNullHandle (firstPartyHostsTracing, "firstPartyHostsTracing");
			// Must be set before the branch below, which decides between sending init to this
			// object or to its native superclass.
			IsDirectBinding = GetType ().Assembly == typeof (DDTraceURLSessionTracking).Assembly;
			if (IsDirectBinding) {
				// InitializeHandle stores the handle that init returns; the selector string labels
				// any error it reports.
				InitializeHandle (ApiDefinitions.Messaging.NativeHandle_objc_msgSend_NativeHandle (this.Handle, ObjCRuntime.Selector.GetHandle ("initWithFirstPartyHostsTracing:"), arg0), "initWithFirstPartyHostsTracing:");
			} else {
				InitializeHandle (ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper_NativeHandle (this.SuperHandle, ObjCRuntime.Selector.GetHandle ("initWithFirstPartyHostsTracing:"), arg0), "initWithFirstPartyHostsTracing:");
			}
		}

		/// <summary>
		/// Virtual so that subclasses can override it. It applies the same null check as the
		/// constructor and follows the same direct-or-super dispatch.
		/// </summary>
		[Foundation.Export ("setFirstPartyHostsTracing:")]
		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		public virtual void SetFirstPartyHostsTracing (SydaNia.DDTraceFirstPartyHostsTracing firstPartyHostsTracing)
		{
			ObjCRuntime.NativeHandle arg0 = ObjCRuntime.NativeObjectExtensions.GetNonNullHandle (firstPartyHostsTracing, "firstPartyHostsTracing");
			if (IsDirectBinding) {
				ApiDefinitions.Messaging.void_objc_msgSend_NativeHandle (this.Handle, ObjCRuntime.Selector.GetHandle ("setFirstPartyHostsTracing:"), arg0);
			} else {
				ApiDefinitions.Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, ObjCRuntime.Selector.GetHandle ("setFirstPartyHostsTracing:"), arg0);
			}
		}
		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		static readonly ObjCRuntime.NativeHandle class_ptr = ObjCRuntime.Class.GetHandle ("_TtC11SydaNia25DDTraceURLSessionTracking");
	}
}
namespace SydaNia {
	/// <summary>
	/// Three consent values, each read from a class-level native property; this type has no public
	/// constructor.
	/// </summary>
	[Foundation.Register ("_TtC11SydaNia17DDTrackingConsent", true)]
	public class DDTrackingConsent : Foundation.NSObject {

		public override ObjCRuntime.NativeHandle ClassHandle { get { return class_ptr; } }

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Advanced)]
		protected DDTrackingConsent (Foundation.NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == typeof (DDTrackingConsent).Assembly;
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Advanced)]
		protected internal DDTrackingConsent (ObjCRuntime.NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == typeof (DDTrackingConsent).Assembly;
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		public static SydaNia.DDTrackingConsent Granted {
			// Like the other two getters, this sends a fresh class message on each read, so
			// comparisons should not depend on getting the same managed instance back.
			[Foundation.Export ("granted")]
			get {
				return ObjCRuntime.Runtime.GetNSObject<SydaNia.DDTrackingConsent> (ApiDefinitions.Messaging.NativeHandle_objc_msgSend (class_ptr, ObjCRuntime.Selector.GetHandle ("granted")));
			}
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		public static SydaNia.DDTrackingConsent NotGranted {
			[Foundation.Export ("notGranted")]
			get {
				return ObjCRuntime.Runtime.GetNSObject<SydaNia.DDTrackingConsent> (ApiDefinitions.Messaging.NativeHandle_objc_msgSend (class_ptr, ObjCRuntime.Selector.GetHandle ("notGranted")));
			}
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		public static SydaNia.DDTrackingConsent Pending {
			[Foundation.Export ("pending")]
			get {
				return ObjCRuntime.Runtime.GetNSObject<SydaNia.DDTrackingConsent> (ApiDefinitions.Messaging.NativeHandle_objc_msgSend (class_ptr, ObjCRuntime.Selector.GetHandle ("pending")));
			}
		}
		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		static readonly ObjCRuntime.NativeHandle class_ptr = ObjCRuntime.Class.GetHandle ("_TtC11SydaNia17DDTrackingConsent");
	}
}
namespace SydaNia {
	/// <summary>
	/// Used when the runtime must return IDDUIKitRUMActionsPredicate for a native object that has
	/// no managed subclass behind it; it forwards the protocol method straight to that object.
	/// </summary>
	internal unsafe sealed class DDUIKitRUMActionsPredicateWrapper : ObjCRuntime.BaseWrapper, IDDUIKitRUMActionsPredicate {

		/// <summary>
		/// Conditional preservation keeps this constructor when the interface is in use, because
		/// the runtime creates the wrapper by reflection and no code calls it directly. The owns
		/// flag tells the base wrapper whether it takes over a reference to the handle.
		/// </summary>
		[global::Foundation.Preserve (Conditional = true)]
		public DDUIKitRUMActionsPredicateWrapper (global::ObjCRuntime.NativeHandle handle, bool owns) : base (handle, owns)
		{
		}

		[global::Foundation.Export ("rumActionWithTargetView:")]
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public global::SydaNia.DDRUMAction RumActionWithTargetView (global::UIKit.UIView targetView)
		{
			// A null view throws ArgumentNullException here instead of reaching native code. A nil
			// native answer comes back as null.
			global::ObjCRuntime.NativeHandle arg0 = global::ObjCRuntime.NativeObjectExtensions.GetNonNullHandle (targetView, "targetView");
			return global::ObjCRuntime.Runtime.GetNSObject<global::SydaNia.DDRUMAction> (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSend_NativeHandle (this.Handle, global::ObjCRuntime.Selector.GetHandle ("rumActionWithTargetView:"), arg0));
		}
	}

	/// <summary>
	/// Base for managed implementations of the protocol: subclass it and override
	/// RumActionWithTargetView. Unlike the views predicate further down, this class is not
	/// abstract, so it can be created with the public init.
	/// </summary>
	[global::Foundation.Protocol (Name = "_TtP11SydaNia26DDUIKitRUMActionsPredicate_")]
	[global::Foundation.Register ("ApiDefinitions__SydaNia_DDUIKitRUMActionsPredicate", false)]
	[global::Foundation.Model]
	public unsafe class DDUIKitRUMActionsPredicate : global::Foundation.NSObject, IDDUIKitRUMActionsPredicate {

		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.Optimizable)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::Foundation.Export ("init")]
		public DDUIKitRUMActionsPredicate () : base (global::Foundation.NSObjectFlag.Empty)
		{
			// Forced false because the native class comes from the managed subclass, so init has
			// to go to the NSObject superclass.
			IsDirectBinding = false;
			InitializeHandle (global::ApiDefinitions.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("init")), "init");
		}

		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.Optimizable)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected DDUIKitRUMActionsPredicate (global::Foundation.NSObjectFlag t) : base (t)
		{
			// Stays false for every path that creates a model object, including the handle
			// constructor below.
			IsDirectBinding = false;
		}

		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.Optimizable)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected internal DDUIKitRUMActionsPredicate (global::ObjCRuntime.NativeHandle handle) : base (handle)
		{
			IsDirectBinding = false;
		}

		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.Optimizable)]
		[global::Foundation.Export ("rumActionWithTargetView:")]
		public virtual unsafe global::SydaNia.DDRUMAction RumActionWithTargetView (global::UIKit.UIView targetView)
		{
			// Throws on purpose, so an override must not call base. Native code reaches only the
			// subclass implementation.
			throw new global::Foundation.You_Should_Not_Call_base_In_This_Method ();
		}
	}

	/// <summary>
	/// Forwards rumViewFor: to a native object that conforms to IDDUIKitRUMViewsPredicate when
	/// there is no managed implementation behind it.
	/// </summary>
	internal unsafe sealed class DDUIKitRUMViewsPredicateWrapper : ObjCRuntime.BaseWrapper, IDDUIKitRUMViewsPredicate {

		[global::Foundation.Preserve (Conditional = true)]
		public DDUIKitRUMViewsPredicateWrapper (global::ObjCRuntime.NativeHandle handle, bool owns) : base (handle, owns)
		{
		}

		[global::Foundation.Export ("rumViewFor:")]
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public global::SydaNia.DDRUMView RumViewFor (global::UIKit.UIViewController viewController)
		{
			// Throws on a null controller before any message is sent. A nil result from the native
			// method maps to null.
			global::ObjCRuntime.NativeHandle arg0 = global::ObjCRuntime.NativeObjectExtensions.GetNonNullHandle (viewController, "viewController");
			return global::ObjCRuntime.Runtime.GetNSObject<global::SydaNia.DDRUMView> (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSend_NativeHandle (this.Handle, global::ObjCRuntime.Selector.GetHandle ("rumViewFor:"), arg0));
		}
	}

	/// <summary>
	/// Abstract, so managed code must subclass it; the init constructor is protected for the same
	/// reason.
	/// </summary>
	[global::Foundation.Protocol (Name = "_TtP11SydaNia24DDUIKitRUMViewsPredicate_")]
	[global::Foundation.Register ("ApiDefinitions__SydaNia_DDUIKitRUMViewsPredicate", false)]
	[global::Foundation.Model]
	public unsafe abstract class DDUIKitRUMViewsPredicate : global::Foundation.NSObject, IDDUIKitRUMViewsPredicate {

		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.Optimizable)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::Foundation.Export ("init")]
		protected DDUIKitRUMViewsPredicate () : base (global::Foundation.NSObjectFlag.Empty)
		{
			IsDirectBinding = false;
			InitializeHandle (global::ApiDefinitions.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("init")), "init");
		}

		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.Optimizable)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected DDUIKitRUMViewsPredicate (global::Foundation.NSObjectFlag t) : base (t)
		{
			IsDirectBinding = false;
		}

		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.Optimizable)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected internal DDUIKitRUMViewsPredicate (global::ObjCRuntime.NativeHandle handle) : base (handle)
		{
			IsDirectBinding = false;
		}

		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.Optimizable)]
		[global::Foundation.Export ("rumViewFor:")]
		public virtual unsafe global::SydaNia.DDRUMView RumViewFor (global::UIKit.UIViewController viewController)
		{
			// Same rule as the actions predicate: overrides answer the callback themselves and
			// never call base.
			throw new global::Foundation.You_Should_Not_Call_base_In_This_Method ();
		}
	}
}
