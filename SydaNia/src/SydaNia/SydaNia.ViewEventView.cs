/*
 * Wraps nine native Objective-C classes so managed code can read the numeric values that native
 * objects of those classes expose. Each wrapper pairs a Register name with a static class handle
 * looked up under the same name, and has two constructors that the runtime or subclasses use to
 * attach the wrapper to a native instance. Every property is a read-only getter that sends one
 * selector to the native object and wraps the returned handle as an NSNumber. The IsDirectBinding
 * flag, set in each constructor, decides whether that message goes to the object itself or to its
 * native superclass implementation. No class has a public constructor, so instances come from
 * native objects rather than from managed code.
 */
using System.ComponentModel;
using ObjCRuntime;
using Foundation;

namespace SydaNia {
	/// <summary>
	/// The true flag marks this type as a wrapper over a class that already exists natively, so the
	/// runtime looks the class up by this exact name instead of creating a new native class for it.
	/// </summary>
	[Register ("_TtC11SydaNia29DDRUMViewEventViewFrozenFrame", true)]
	public class DDRUMViewEventViewFrozenFrame : NSObject {
		/// <summary>
		/// Returns the handle cached at type initialization, so every instance reports the same
		/// native class without a lookup per call; the runtime uses this when messaging super or
		/// allocating subclasses.
		/// </summary>
		public override NativeHandle ClassHandle {
			get {
				return _Constant;
			}
		}
        /// <summary>
        /// Resolved once, when the type is first initialized, from a string that must match the
        /// Register name character for character; if the two drift apart, the handle and the
        /// registration name different classes.
        /// </summary>
        [BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        #pragma warning disable CS0109
		static readonly NativeHandle _Constant = Class.GetHandle ("_TtC11SydaNia29DDRUMViewEventViewFrozenFrame");
        #pragma warning restore CS0109
		/// <summary>
		/// For subclasses that do their own native initialization: passing the flag to the base
		/// skips creating a native object here, so the subclass must attach one itself.
		/// </summary>
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		protected DDRUMViewEventViewFrozenFrame (NSObjectFlag t) : base (t)
		{
			// True only when the object's runtime type is declared in the same assembly as the
			// messaging helpers. A subclass declared in another assembly gets false, which sends
			// every property read through the superclass path below.
			IsDirectBinding = GetType ().Assembly == global::ApiDefinitions.Messaging.this_assembly;
		}

		/// <summary>
		/// Used by the runtime to wrap a native object that already exists, for example when a
		/// native call returns an instance of this class and it is surfaced through
		/// Runtime.GetNSObject.
		/// </summary>
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		protected internal DDRUMViewEventViewFrozenFrame (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinitions.Messaging.this_assembly;
		}

		/// <summary>
		/// Read-only: the getter is the only exported accessor, so managed code cannot change this
		/// native value through the wrapper.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual NSNumber Count {
			[Export ("count", ArgumentSemantic.Retain)]
			get {
				// Exactly one of the two branches assigns this, depending on the flag set in the
				// constructor.
				NSNumber ret;
				if (IsDirectBinding) {
					// Sends the selector straight to the native object. A nil reply becomes a zero
					// handle, which Runtime.GetNSObject turns into null rather than an NSNumber.
					ret = Runtime.GetNSObject<NSNumber> (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("count")));
				} else {
					// Sends the same selector to the superclass implementation via SuperHandle.
					// For a managed subclass in another assembly that overrides Count, this keeps
					// the base call from dispatching back into that override.
					ret = Runtime.GetNSObject<NSNumber> (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("count")));
				}
				// Callers get either a wrapped NSNumber or null when the native side holds no
				// value, so they should check for null before reading it.
				return ret;
			}
		}

	} /* class DDRUMViewEventViewFrozenFrame */
	/// <summary>
	/// Same shape as the wrapper above: one registered native class and one Count getter bound to
	/// the selector count.
	/// </summary>
	[Register ("_TtC11SydaNia29DDRUMViewEventViewFrustration", true)]
	public class DDRUMViewEventViewFrustration : NSObject {
		/// <summary>
		/// Hands back the per-type cached handle, not a value read from the instance.
		/// </summary>
		public override NativeHandle ClassHandle {
			get {
				return _Constant;
			}
		}
        /// <summary>
        /// The name here must stay identical to the Register string on this class; the number
        /// inside it is part of that name, so leave it as it stands.
        /// </summary>
        [BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        #pragma warning disable CS0109
		static readonly NativeHandle _Constant = Class.GetHandle ("_TtC11SydaNia29DDRUMViewEventViewFrustration");
        #pragma warning restore CS0109
		/// <summary>
		/// Skips native allocation; a subclass calling this must set up the native object itself.
		/// </summary>
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		protected DDRUMViewEventViewFrustration (NSObjectFlag t) : base (t)
		{
			// With a subclass from the same assembly the flag stays true and calls go directly to
			// the object; only types from other assemblies switch to the super path.
			IsDirectBinding = GetType ().Assembly == global::ApiDefinitions.Messaging.this_assembly;
		}

		/// <summary>
		/// Attaches the wrapper to an existing native instance without creating or initializing a
		/// new one.
		/// </summary>
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		protected internal DDRUMViewEventViewFrustration (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinitions.Messaging.this_assembly;
		}

		/// <summary>
		/// Each read sends a fresh message, so the value is not cached on the managed side and
		/// reflects the native object at the moment of the call.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual NSNumber Count {
			[Export ("count", ArgumentSemantic.Retain)]
			get {
				NSNumber ret;
				// The branch is chosen per call from the flag, which is fixed once the constructor
				// has run.
				if (IsDirectBinding) {
					ret = Runtime.GetNSObject<NSNumber> (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("count")));
				} else {
					ret = Runtime.GetNSObject<NSNumber> (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("count")));
				}
				// May be null when the native count is nil.
				return ret;
			}
		}

	} /* class DDRUMViewEventViewFrustration */
	/// <summary>
	/// Wraps a native class that exposes two values, Duration and Start, each read through its own
	/// selector.
	/// </summary>
	[Register ("_TtC11SydaNia37DDRUMViewEventViewInForegroundPeriods", true)]
	public class DDRUMViewEventViewInForegroundPeriods : NSObject {
		/// <summary>
		/// Shared by all instances of this wrapper.
		/// </summary>
		public override NativeHandle ClassHandle {
			get {
				return _Constant;
			}
		}
        /// <summary>
        /// Looked up once per process from the registered name.
        /// </summary>
        [BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        #pragma warning disable CS0109
		static readonly NativeHandle _Constant = Class.GetHandle ("_TtC11SydaNia37DDRUMViewEventViewInForegroundPeriods");
        #pragma warning restore CS0109
		/// <summary>
		/// Used only through subclass constructors; it leaves the wrapper without a native object
		/// until the subclass provides one.
		/// </summary>
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		protected DDRUMViewEventViewInForegroundPeriods (NSObjectFlag t) : base (t)
		{
			// Decides for the lifetime of the instance whether Duration and Start message the
			// object or its superclass.
			IsDirectBinding = GetType ().Assembly == global::ApiDefinitions.Messaging.this_assembly;
		}

		/// <summary>
		/// Runtime entry point for wrapping an existing native object of this class.
		/// </summary>
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		protected internal DDRUMViewEventViewInForegroundPeriods (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinitions.Messaging.this_assembly;
		}

		/// <summary>
		/// Sends duration and returns its NSNumber wrapper, or null if the native value is nil.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual NSNumber Duration {
			[Export ("duration", ArgumentSemantic.Retain)]
			get {
				NSNumber ret;
				if (IsDirectBinding) {
					// Selector.GetHandle resolves the selector name to the runtime's handle on
					// each call; the same name yields the same handle.
					ret = Runtime.GetNSObject<NSNumber> (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("duration")));
				} else {
					ret = Runtime.GetNSObject<NSNumber> (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("duration")));
				}
				return ret;
			}
		}

		/// <summary>
		/// Independent of Duration: each property sends its own message, so reading both costs two
		/// native calls, and neither depends on the other having been read first.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual NSNumber Start {
			[Export ("start", ArgumentSemantic.Retain)]
			get {
				NSNumber ret;
				// Follows the same dispatch rule as Duration, so a cross-assembly subclass sees
				// both values through the superclass path.
				if (IsDirectBinding) {
					ret = Runtime.GetNSObject<NSNumber> (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("start")));
				} else {
					ret = Runtime.GetNSObject<NSNumber> (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("start")));
				}
				// Null when the native start value is nil.
				return ret;
			}
		}

	} /* class DDRUMViewEventViewInForegroundPeriods */
	/// <summary>
	/// Wraps a native class with four numeric readings, Average, Max, MetricMax and Min, each
	/// mapped to a selector of the same spelling in lower camel case.
	/// </summary>
	[Register ("_TtC11SydaNia31DDRUMViewEventViewJsRefreshRate", true)]
	public class DDRUMViewEventViewJsRefreshRate : NSObject {
		/// <summary>
		/// Returns the cached class handle for this wrapper.
		/// </summary>
		public override NativeHandle ClassHandle {
			get {
				return _Constant;
			}
		}
        /// <summary>
        /// Resolved from the same string as the Register attribute above.
        /// </summary>
        [BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        #pragma warning disable CS0109
		static readonly NativeHandle _Constant = Class.GetHandle ("_TtC11SydaNia31DDRUMViewEventViewJsRefreshRate");
        #pragma warning restore CS0109
		/// <summary>
		/// Lets a subclass bypass native allocation here.
		/// </summary>
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		protected DDRUMViewEventViewJsRefreshRate (NSObjectFlag t) : base (t)
		{
			// The assembly comparison gives the same answer for all four getters of an instance.
			IsDirectBinding = GetType ().Assembly == global::ApiDefinitions.Messaging.this_assembly;
		}

		/// <summary>
		/// Wraps an existing native instance handed over by the runtime.
		/// </summary>
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		protected internal DDRUMViewEventViewJsRefreshRate (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinitions.Messaging.this_assembly;
		}

		/// <summary>
		/// Reads average; null if nil.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual NSNumber Average {
			[Export ("average", ArgumentSemantic.Retain)]
			get {
				NSNumber ret;
				if (IsDirectBinding) {
					// The returned handle is turned into a managed NSNumber wrapper by the
					// runtime.
					ret = Runtime.GetNSObject<NSNumber> (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("average")));
				} else {
					ret = Runtime.GetNSObject<NSNumber> (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("average")));
				}
				return ret;
			}
		}

		/// <summary>
		/// Reads max through the same two-way dispatch.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual NSNumber Max {
			[Export ("max", ArgumentSemantic.Retain)]
			get {
				NSNumber ret;
				if (IsDirectBinding) {
					ret = Runtime.GetNSObject<NSNumber> (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("max")));
				} else {
					ret = Runtime.GetNSObject<NSNumber> (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("max")));
				}
				return ret;
			}
		}

		/// <summary>
		/// Reads metricMax, a selector separate from max; the two are fetched by distinct messages
		/// and can differ.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual NSNumber MetricMax {
			[Export ("metricMax", ArgumentSemantic.Retain)]
			get {
				NSNumber ret;
				if (IsDirectBinding) {
					// Direct path: the message goes to this object's own implementation.
					ret = Runtime.GetNSObject<NSNumber> (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("metricMax")));
				} else {
					ret = Runtime.GetNSObject<NSNumber> (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("metricMax")));
				}
				return ret;
			}
		}

		/// <summary>
		/// Reads min; four getters means four separate native calls when all values are read.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual NSNumber Min {
			[Export ("min", ArgumentSemantic.Retain)]
			get {
				NSNumber ret;
				if (IsDirectBinding) {
					ret = Runtime.GetNSObject<NSNumber> (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("min")));
				} else {
					ret = Runtime.GetNSObject<NSNumber> (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("min")));
				}
				// Null when the native min is nil.
				return ret;
			}
		}

	} /* class DDRUMViewEventViewJsRefreshRate */
	/// <summary>
	/// Wraps a native class with a single Count getter bound to count.
	/// </summary>
	[Register ("_TtC11SydaNia23DDRUMViewEventViewError", true)]
	public class DDRUMViewEventViewError : NSObject {
		/// <summary>
		/// Same cached handle for every instance.
		/// </summary>
		public override NativeHandle ClassHandle {
			get {
				return _Constant;
			}
		}
        /// <summary>
        /// The static lookup name matches the Register string on this class.
        /// </summary>
        [BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        #pragma warning disable CS0109
		static readonly NativeHandle _Constant = Class.GetHandle ("_TtC11SydaNia23DDRUMViewEventViewError");
        #pragma warning restore CS0109
		/// <summary>
		/// Subclass-only constructor that skips native allocation.
		/// </summary>
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		protected DDRUMViewEventViewError (NSObjectFlag t) : base (t)
		{
			// Picks the dispatch path used by Count for this instance.
			IsDirectBinding = GetType ().Assembly == global::ApiDefinitions.Messaging.this_assembly;
		}

		/// <summary>
		/// Used when the runtime surfaces an existing native object of this class.
		/// </summary>
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		protected internal DDRUMViewEventViewError (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinitions.Messaging.this_assembly;
		}

		/// <summary>
		/// Read-only value fetched from the native object on every access.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual NSNumber Count {
			[Export ("count", ArgumentSemantic.Retain)]
			get {
				NSNumber ret;
				if (IsDirectBinding) {
					ret = Runtime.GetNSObject<NSNumber> (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("count")));
				} else {
					// Superclass path taken when the instance belongs to a subclass from another
					// assembly.
					ret = Runtime.GetNSObject<NSNumber> (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("count")));
				}
				// A nil native count arrives as null.
				return ret;
			}
		}

	} /* class DDRUMViewEventViewError */
	/// <summary>
	/// Wraps a native class whose only property is Count, read through the count selector.
	/// </summary>
	[Register ("_TtC11SydaNia24DDRUMViewEventViewAction", true)]
	public class DDRUMViewEventViewAction : NSObject {
		/// <summary>
		/// Per-type handle, fixed at type initialization.
		/// </summary>
		public override NativeHandle ClassHandle {
			get {
				return _Constant;
			}
		}
        /// <summary>
        /// Must stay in step with the Register name above.
        /// </summary>
        [BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        #pragma warning disable CS0109
		static readonly NativeHandle _Constant = Class.GetHandle ("_TtC11SydaNia24DDRUMViewEventViewAction");
        #pragma warning restore CS0109
		/// <summary>
		/// For subclasses that attach their own native object.
		/// </summary>
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		protected DDRUMViewEventViewAction (NSObjectFlag t) : base (t)
		{
			// The flag is false only for types declared outside this assembly.
			IsDirectBinding = GetType ().Assembly == global::ApiDefinitions.Messaging.this_assembly;
		}

		/// <summary>
		/// Attaches to an existing native instance.
		/// </summary>
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		protected internal DDRUMViewEventViewAction (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinitions.Messaging.this_assembly;
		}

		/// <summary>
		/// No setter is exported, so the value can only be read from the native object.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual NSNumber Count {
			[Export ("count", ArgumentSemantic.Retain)]
			get {
				NSNumber ret;
				if (IsDirectBinding) {
					// Sends count directly to the native instance.
					ret = Runtime.GetNSObject<NSNumber> (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("count")));
				} else {
					ret = Runtime.GetNSObject<NSNumber> (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("count")));
				}
				// Returns null when the native side gives nil.
				return ret;
			}
		}

	} /* class DDRUMViewEventViewAction */
	/// <summary>
	/// Wraps a native class with one Count getter mapped to count.
	/// </summary>
	[Register ("_TtC11SydaNia23DDRUMViewEventViewCrash", true)]
	public class DDRUMViewEventViewCrash : NSObject {
		/// <summary>
		/// Returns the handle cached in the static field below.
		/// </summary>
		public override NativeHandle ClassHandle {
			get {
				return _Constant;
			}
		}
        /// <summary>
        /// Single lookup by name when the type is first initialized.
        /// </summary>
        [BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        #pragma warning disable CS0109
		static readonly NativeHandle _Constant = Class.GetHandle ("_TtC11SydaNia23DDRUMViewEventViewCrash");
        #pragma warning restore CS0109
		/// <summary>
		/// Does not allocate a native object; the subclass must do that.
		/// </summary>
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		protected DDRUMViewEventViewCrash (NSObjectFlag t) : base (t)
		{
			// Decides direct or superclass messaging for Count.
			IsDirectBinding = GetType ().Assembly == global::ApiDefinitions.Messaging.this_assembly;
		}

		/// <summary>
		/// Runtime-facing constructor for wrapping existing objects.
		/// </summary>
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		protected internal DDRUMViewEventViewCrash (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinitions.Messaging.this_assembly;
		}

		/// <summary>
		/// Each access makes one native call; store the result if it is needed several times.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual NSNumber Count {
			[Export ("count", ArgumentSemantic.Retain)]
			get {
				NSNumber ret;
				if (IsDirectBinding) {
					ret = Runtime.GetNSObject<NSNumber> (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("count")));
				} else {
					// Reaches the superclass implementation through SuperHandle when the flag is
					// false.
					ret = Runtime.GetNSObject<NSNumber> (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("count")));
				}
				// May be null.
				return ret;
			}
		}

	} /* class DDRUMViewEventViewCrash */
	/// <summary>
	/// Wraps a native class exposing Average, Max, MetricMax and Min, with the same selectors as
	/// the four-value wrapper above but bound to a different native class.
	/// </summary>
	[Register ("_TtC11SydaNia35DDRUMViewEventViewFlutterRasterTime", true)]
	public class DDRUMViewEventViewFlutterRasterTime : NSObject {
		/// <summary>
		/// Returns this type's cached handle.
		/// </summary>
		public override NativeHandle ClassHandle {
			get {
				return _Constant;
			}
		}
        /// <summary>
        /// Looked up from a name distinct from the other four-value wrapper, so the two types never
        /// share a handle.
        /// </summary>
        [BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        #pragma warning disable CS0109
		static readonly NativeHandle _Constant = Class.GetHandle ("_TtC11SydaNia35DDRUMViewEventViewFlutterRasterTime");
        #pragma warning restore CS0109
		/// <summary>
		/// Skips native allocation for subclasses.
		/// </summary>
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		protected DDRUMViewEventViewFlutterRasterTime (NSObjectFlag t) : base (t)
		{
			// Chooses the messaging path used by all four getters.
			IsDirectBinding = GetType ().Assembly == global::ApiDefinitions.Messaging.this_assembly;
		}

		/// <summary>
		/// Wraps an existing native object handed over by the runtime.
		/// </summary>
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		protected internal DDRUMViewEventViewFlutterRasterTime (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinitions.Messaging.this_assembly;
		}

		/// <summary>
		/// Reads average; null if nil.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual NSNumber Average {
			[Export ("average", ArgumentSemantic.Retain)]
			get {
				NSNumber ret;
				if (IsDirectBinding) {
					ret = Runtime.GetNSObject<NSNumber> (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("average")));
				} else {
					ret = Runtime.GetNSObject<NSNumber> (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("average")));
				}
				return ret;
			}
		}

		/// <summary>
		/// Reads max by the same dispatch rule.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual NSNumber Max {
			[Export ("max", ArgumentSemantic.Retain)]
			get {
				NSNumber ret;
				if (IsDirectBinding) {
					ret = Runtime.GetNSObject<NSNumber> (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("max")));
				} else {
					ret = Runtime.GetNSObject<NSNumber> (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("max")));
				}
				return ret;
			}
		}

		/// <summary>
		/// Reads metricMax as a separate message from max.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual NSNumber MetricMax {
			[Export ("metricMax", ArgumentSemantic.Retain)]
			get {
				NSNumber ret;
				if (IsDirectBinding) {
					ret = Runtime.GetNSObject<NSNumber> (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("metricMax")));
				} else {
					ret = Runtime.GetNSObject<NSNumber> (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("metricMax")));
				}
				return ret;
			}
		}

		/// <summary>
		/// Reads min; no value is cached between calls.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual NSNumber Min {
			[Export ("min", ArgumentSemantic.Retain)]
			get {
				NSNumber ret;
				if (IsDirectBinding) {
					ret = Runtime.GetNSObject<NSNumber> (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("min")));
				} else {
					ret = Runtime.GetNSObject<NSNumber> (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("min")));
				}
				// Null when the native min is nil.
				return ret;
			}
		}

	} /* class DDRUMViewEventViewFlutterRasterTime */
	/// <summary>
	/// Wraps a third native class with the same four getters and selectors as the two wrappers
	/// before it; only the registered class name differs.
	/// </summary>
	[Register ("_TtC11SydaNia34DDRUMViewEventViewFlutterBuildTime", true)]
	public class DDRUMViewEventViewFlutterBuildTime : NSObject {
		/// <summary>
		/// Returns the cached handle.
		/// </summary>
		public override NativeHandle ClassHandle {
			get {
				return _Constant;
			}
		}
        /// <summary>
        /// The string must match the Register name above exactly.
        /// </summary>
        [BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        #pragma warning disable CS0109
		static readonly NativeHandle _Constant = Class.GetHandle ("_TtC11SydaNia34DDRUMViewEventViewFlutterBuildTime");
        #pragma warning restore CS0109
		/// <summary>
		/// For subclasses that initialize the native side themselves.
		/// </summary>
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		protected DDRUMViewEventViewFlutterBuildTime (NSObjectFlag t) : base (t)
		{
			// False only for subclasses declared in another assembly.
			IsDirectBinding = GetType ().Assembly == global::ApiDefinitions.Messaging.this_assembly;
		}

		/// <summary>
		/// Runtime constructor for existing native instances.
		/// </summary>
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		protected internal DDRUMViewEventViewFlutterBuildTime (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinitions.Messaging.this_assembly;
		}

		/// <summary>
		/// Reads average through direct or superclass messaging.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual NSNumber Average {
			[Export ("average", ArgumentSemantic.Retain)]
			get {
				NSNumber ret;
				if (IsDirectBinding) {
					ret = Runtime.GetNSObject<NSNumber> (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("average")));
				} else {
					ret = Runtime.GetNSObject<NSNumber> (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("average")));
				}
				return ret;
			}
		}

		/// <summary>
		/// Reads max, one native call per access.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual NSNumber Max {
			[Export ("max", ArgumentSemantic.Retain)]
			get {
				NSNumber ret;
				if (IsDirectBinding) {
					ret = Runtime.GetNSObject<NSNumber> (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("max")));
				} else {
					ret = Runtime.GetNSObject<NSNumber> (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("max")));
				}
				return ret;
			}
		}

		/// <summary>
		/// Reads metricMax independently of max.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual NSNumber MetricMax {
			[Export ("metricMax", ArgumentSemantic.Retain)]
			get {
				NSNumber ret;
				if (IsDirectBinding) {
					ret = Runtime.GetNSObject<NSNumber> (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("metricMax")));
				} else {
					ret = Runtime.GetNSObject<NSNumber> (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("metricMax")));
				}
				return ret;
			}
		}

		/// <summary>
		/// Reads min; the last of four separate native calls if every value is read.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual NSNumber Min {
			[Export ("min", ArgumentSemantic.Retain)]
			get {
				NSNumber ret;
				if (IsDirectBinding) {
					ret = Runtime.GetNSObject<NSNumber> (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("min")));
				} else {
					ret = Runtime.GetNSObject<NSNumber> (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("min")));
				}
				// Null when the native min is nil.
				return ret;
			}
		}

	} /* class DDRUMViewEventViewFlutterBuildTime */
} /* namespace SydaNia */
