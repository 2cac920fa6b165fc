/*
 * Serves as the managed base for objects that fill the event role the native SDK reaches through
 * the ISFMCEvent protocol. A subclass overrides Key, EventId and Parameters, and the native side
 * reads them through the exported selectors. A base getter that a subclass does not override
 * throws ModelNotImplementedException. The static factory and helper members only record the
 * protocol's class selectors and throw whenever they are called from managed code.
 */
using System.ComponentModel;
using ObjCRuntime;
using Foundation;
namespace MarketingCloudSDK {
	/// <summary>
	/// The second Register argument is false, so this registers a new Objective-C class under this
	/// name instead of binding an existing one. Managed subclasses then become native objects that
	/// the SDK can call into.
	/// </summary>
	[Protocol]
	[Register ("ApiDefinitions__MarketingCloudSDK_QUANENOEvent", false)]
	[Model]
	public abstract class QUANENOEvent : NSObject, ISFMCEvent {
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("init")]
		protected QUANENOEvent () : base (NSObjectFlag.Empty)
		{
			// Always false here, so init goes to the native superclass and does not dispatch back
			// into a managed subclass.
			IsDirectBinding = false;
			InitializeHandle ((NativeHandle) global::ApiDefinitions.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("init")), "init");
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected QUANENOEvent (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = false;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal QUANENOEvent (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = false;
		}

		[Export ("customEventWithName:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static QUANENOEvent CustomEvent (string key)
		{
			// Throws on every call. Like the other static members below, it marks a protocol
			// selector and has no managed body to run.
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("customEventWithName:withEventId:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static QUANENOEvent CustomEvent (string key, string eventId)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("customEventWithName:withAttributes:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static QUANENOEvent CustomEvent (string key, NSDictionary<NSString, NSObject> parameters)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("customEventWithName:withEventId:withAttributes:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static QUANENOEvent CustomEvent (string key, string eventId, NSDictionary<NSString, NSObject> parameters)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("parseAndTrim:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static NSDictionary<NSString, NSObject> ParseAndTrim (NSDictionary<NSString, NSObject> parameters)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("validateAndPrepareKey:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static string ValidateAndPrepareKey (NSObject key)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual string EventId {
			[Export ("eventId")]
			get {
				// The native side reads this through the eventId selector, so a subclass must
				// override it to supply a value.
				throw new ModelNotImplementedException ();
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual string Key {
			[Export ("key")]
			get {
				throw new ModelNotImplementedException ();
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual NSDictionary<NSString, NSObject> Parameters {
			[Export ("parameters")]
			get {
				// Overriding only Key and EventId still leaves this getter throwing if the native
				// side asks for parameters.
				throw new ModelNotImplementedException ();
			}
		}
	}
}
