/*
 * Binds four Objective-C classes to managed types: one cart-event subclass and three behavior
 * subclasses. Each class looks up its native class once and returns it from ClassHandle. Its
 * constructors either create and initialize a new native instance by sending an init selector, or
 * wrap a native object that already exists. Every constructor works out at runtime whether the
 * instance is a direct binding, and that decides whether the selector goes to the object itself or
 * to its superclass implementation.
 */
using System.ComponentModel;
using ApiDefinitions;
using Foundation;
using ObjCRuntime;
using SafariServices;
using UIKit;

namespace MELLEVEX {
	// @interface MelleVexAddToCartEvent : MelleVexCartEvent
	[Register ("MelleVexAddToCartEvent", true)]
	public class MelleVexAddToCartEvent : MelleVexCartEvent {
		/// <summary>
		/// Looked up once per type. ClassHandle returns it, so the native object is created from
		/// this class rather than from MelleVexCartEvent.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("MelleVexAddToCartEvent");

		/// <summary>
		/// Overriding ClassHandle lets each subclass get its own native class; without the
		/// override, instances would be built as the base class and lack this class's selectors.
		/// </summary>
		public override NativeHandle ClassHandle { get { return class_ptr; } }

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("init")]
		public MelleVexAddToCartEvent () : base (NSObjectFlag.Empty)
		{
			// This is true only when the runtime type is declared in this binding assembly. A
			// managed subclass declared in another assembly makes it false, which sends the
			// message through the superclass path below.
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
			if (IsDirectBinding) {
				// For a direct binding, init is sent straight to the object that was allocated
				// from ClassHandle. InitializeHandle then records the handle that init returns,
				// which can differ from the allocated one.
				InitializeHandle (Messaging.IntPtr_objc_msgSend (Handle, Selector.GetHandle ("init")), "init");
			} else {
				// For a subclass from another assembly, objc_msgSendSuper runs this bound class's
				// own init. This stops an init the subclass may register from being called again
				// for the same object.
				InitializeHandle (Messaging.IntPtr_objc_msgSendSuper (SuperHandle, Selector.GetHandle ("init")), "init");
			}
		}

		/// <summary>
		/// Builds the managed object without sending any init message. Derived constructors use it
		/// to choose their own initializer, but they still need the direct-binding flag set here.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected MelleVexAddToCartEvent (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
		}

		/// <summary>
		/// Wraps a native object that already exists, for example one that a native call returned.
		/// No init is sent, so the object keeps whatever state it already has.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal MelleVexAddToCartEvent (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
		}
		
		// -(instancetype _Nonnull)initWithLineItem:(MelleVexLineItem * _Nonnull)lineItem __attribute__((objc_designated_initializer));
		[Export ("initWithLineItem:")]
		[DesignatedInitializer]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public MelleVexAddToCartEvent (MelleVexLineItem lineItem) : base (NSObjectFlag.Empty)
		{
			// The null check runs before any native message is sent. A null lineItem therefore
			// throws in managed code and never reaches the Objective-C initializer.
			var lineItem__handle__ = lineItem.GetNonNullHandle (nameof (lineItem));
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
			if (IsDirectBinding) {
				// initWithLineItem: is the designated initializer, so it takes the place of init
				// here. It goes through the same direct or superclass split as the parameterless
				// constructor.
				InitializeHandle (Messaging.NativeHandle_objc_msgSend_NativeHandle (Handle, Selector.GetHandle ("initWithLineItem:"), lineItem__handle__), "initWithLineItem:");
			} else {
				// The line-item handle is passed through unchanged on the superclass path too, so
				// both paths initialize with the same argument.
				InitializeHandle (Messaging.NativeHandle_objc_msgSendSuper_NativeHandle (SuperHandle, Selector.GetHandle ("initWithLineItem:"), lineItem__handle__), "initWithLineItem:");
			}
		}
	}

	// @interface MelleVexAppBackgrounded : MelleVexBehavior
	[Register ("MelleVexAppBackgrounded", true)]
	public class MelleVexAppBackgrounded : MelleVexBehavior {
		/// <summary>
		/// Same pattern as MelleVexAddToCartEvent: the class handle is resolved once, and allocation
		/// uses this class rather than MelleVexBehavior.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("MelleVexAppBackgrounded");

		public override NativeHandle ClassHandle { get { return class_ptr; } }

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("init")]
		public MelleVexAppBackgrounded () : base (NSObjectFlag.Empty)
		{
			// Same check as the cart event: subclasses declared outside this assembly turn direct
			// binding off.
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
			if (IsDirectBinding) {
				InitializeHandle (Messaging.IntPtr_objc_msgSend (Handle, Selector.GetHandle ("init")), "init");
			} else {
				InitializeHandle (Messaging.IntPtr_objc_msgSendSuper (SuperHandle, Selector.GetHandle ("init")), "init");
			}
		}

		/// <summary>
		/// No native initialization happens here; the caller must complete it.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected MelleVexAppBackgrounded (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
		}

		/// <summary>
		/// Used when a native handle has to be exposed as this managed type; the object is not
		/// initialized again.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal MelleVexAppBackgrounded (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
		}
	}

	// @interface MelleVexAppForegrounded : MelleVexBehavior
	[Register ("MelleVexAppForegrounded", true)]
	public class MelleVexAppForegrounded : MelleVexBehavior {
		/// <summary>
		/// Resolved once per type, so allocation uses this class rather than MelleVexBehavior.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("MelleVexAppForegrounded");

		public override NativeHandle ClassHandle { get { return class_ptr; } }

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("init")]
		public MelleVexAppForegrounded () : base (NSObjectFlag.Empty)
		{
			// Direct-binding status is found per instance and not cached, because one class can be
			// instantiated both as itself and through outside subclasses.
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
			if (IsDirectBinding) {
				InitializeHandle (Messaging.IntPtr_objc_msgSend (Handle, Selector.GetHandle ("init")), "init");
			} else {
				InitializeHandle (Messaging.IntPtr_objc_msgSendSuper (SuperHandle, Selector.GetHandle ("init")), "init");
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected MelleVexAppForegrounded (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal MelleVexAppForegrounded (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
		}
	}

	// @interface MelleVexAppVersionChanged : MelleVexBehavior
	[Register ("MelleVexAppVersionChanged", true)]
	public class MelleVexAppVersionChanged : MelleVexBehavior {
		/// <summary>
		/// Resolved once per type, so allocation uses this class rather than MelleVexBehavior.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("MelleVexAppVersionChanged");

		public override NativeHandle ClassHandle { get { return class_ptr; } }

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("init")]
		public MelleVexAppVersionChanged () : base (NSObjectFlag.Empty)
		{
			// The same pattern applies to the version-change behavior: the assembly comparison
			// chooses the send target for init.
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
			if (IsDirectBinding) {
				InitializeHandle (Messaging.IntPtr_objc_msgSend (Handle, Selector.GetHandle ("init")), "init");
			} else {
				InitializeHandle (Messaging.IntPtr_objc_msgSendSuper (SuperHandle, Selector.GetHandle ("init")), "init");
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected MelleVexAppVersionChanged (NSObjectFlag t) : base (t)
		{
			// Derived constructors that pass NSObjectFlag must supply their own initializer
			// message afterwards.
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal MelleVexAppVersionChanged (NativeHandle handle) : base (handle)
		{
			// The flag still has to be set here, because later generated calls may choose their
			// send path from it.
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
		}
	}
}
