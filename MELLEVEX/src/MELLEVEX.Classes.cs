/*
 * Wraps Objective-C classes for a logger, a network manager, an order and two order events so that
 * managed code can create them and call them. Each wrapper looks up its native class by name once.
 * Its constructor sends an init selector, and each method or property is forwarded as one
 * Objective-C message. Managed strings and arrays are turned into native objects just before each
 * message and released or disposed after it. Every member sends to either the object's own handle
 * or its superclass handle, and that choice is fixed by the IsDirectBinding flag set in the
 * constructor.
 */
namespace MELLEVEX
{
	using global::Foundation;
	using global::CoreFoundation;
	using global::ObjCRuntime;
	using global::System;
	using global::System.ComponentModel;
#nullable disable
	/// <summary>
	/// Managed wrapper over the native MelleVexModuleLogger class. Every call is forwarded to the
	/// native object, so the native class must be linked into the app.
	/// </summary>
	[Register ("MelleVexModuleLogger", true)]
	public class MelleVexModuleLogger : NSObject, ILogger {

		/// <summary>
		/// Native class pointer, looked up by its registered name once per type. ClassHandle
		/// returns it so the runtime knows which native class backs this wrapper.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("MelleVexModuleLogger");

		public override NativeHandle ClassHandle => class_ptr;

		/// <summary>
		/// Lets a derived constructor build the managed object without sending any init message, so
		/// native initialization is left to that constructor.
		/// </summary>
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		protected MelleVexModuleLogger (NSObjectFlag t) : base (t)
		{
			// Direct binding holds only when the runtime type is declared in this binding
			// assembly. A subclass from another assembly gets false, so its members send to
			// SuperHandle and reach the native implementation instead of re-entering the
			// subclass's own exported overrides.
			IsDirectBinding = GetType ().Assembly == ApiDefinitions.Messaging.this_assembly;
		}

		/// <summary>
		/// Wraps a native instance that already exists, such as one returned from a native call; no
		/// init message is sent.
		/// </summary>
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		protected internal MelleVexModuleLogger (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinitions.Messaging.this_assembly;
		}

		// -(instancetype)initWithModule:(MelleVexModuleName)module redactedValues:(NSArray<NSString *> * _Nonnull)redactedValues __attribute__((swift_name("init(module:redactedValues:)")));
		[Export ("initWithModule:redactedValues:")]
		[DesignatedInitializer]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public MelleVexModuleLogger (MelleVexModuleName module_, string[] redactedValues) : base (NSObjectFlag.Empty)
		{
			// Checked before any native object is built, so a null array fails with the
			// parameter's own name instead of reaching native code as nil.
			if (redactedValues is null)
				ObjCRuntime.ThrowHelper.ThrowArgumentNullException ("redactedValues");

			// The converted array stays alive until the constructor returns, which covers the init
			// message below. An empty managed array becomes an empty native array.
			using var __redactedValues = NSArray.FromStrings (redactedValues);

			// The flag is set before the branch because the send path below depends on it.
			IsDirectBinding = GetType ().Assembly == ApiDefinitions.Messaging.this_assembly;
			if (IsDirectBinding) {
				// The enum is widened to a pointer-sized integer for the native parameter.
				// InitializeHandle stores the handle that the initializer returns and uses the
				// selector name when it reports a failed init.
				InitializeHandle (ApiDefinitions.Messaging.NativeHandle_objc_msgSend_IntPtr_NativeHandle (this.Handle, Selector.GetHandle ("initWithModule:redactedValues:"), (IntPtr) module_, __redactedValues.Handle), "initWithModule:redactedValues:");
			} else {
				InitializeHandle (ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper_IntPtr_NativeHandle (this.SuperHandle, Selector.GetHandle ("initWithModule:redactedValues:"), (IntPtr) module_, __redactedValues.Handle), "initWithModule:redactedValues:");
			}
		}

		// -(void)debugWithCategory:(MelleVexLoggerCategory)category message:(NSString * _Nonnull)message __attribute__((swift_name("debug(category:message:)")));
		[Export ("debugWithCategory:message:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void Debug (MelleVexLoggerCategory category, string message)
		{
			// Rejects null before any native string is created. An empty string still passes
			// through.
			if (message is null)
				ObjCRuntime.ThrowHelper.ThrowArgumentNullException ("message");

			// Creates a native string handle that this method owns and must free with
			// ReleaseNative once the message returns.
			var nsmessage = CFString.CreateNative (message);

			// Uses the same dispatch choice as the constructors: the object's own handle for this
			// assembly's types, and the superclass handle for subclasses from other assemblies.
			if (IsDirectBinding) {
				ApiDefinitions.Messaging.void_objc_msgSend_IntPtr_NativeHandle (this.Handle, Selector.GetHandle ("debugWithCategory:message:"), (IntPtr) category, nsmessage);
			} else {
				ApiDefinitions.Messaging.void_objc_msgSendSuper_IntPtr_NativeHandle (this.SuperHandle, Selector.GetHandle ("debugWithCategory:message:"), (IntPtr) category, nsmessage);
			}

			// Releasing only after the send keeps the string alive for the whole native call.
			CFString.ReleaseNative (nsmessage);
		}

		// -(void)errorWithCategory:(MelleVexLoggerCategory)category message:(NSString * _Nonnull)message __attribute__((swift_name("error(category:message:)")));
		[Export ("errorWithCategory:message:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void Error (MelleVexLoggerCategory category, string message)
		{
			// Follows the same steps as Debug: a null check, a native string, one message with the
			// category widened to a pointer-sized integer, and then the release.
			if (message is null)
				ObjCRuntime.ThrowHelper.ThrowArgumentNullException ("message");

			var nsmessage = CFString.CreateNative (message);

			if (IsDirectBinding) {
				ApiDefinitions.Messaging.void_objc_msgSend_IntPtr_NativeHandle (this.Handle, Selector.GetHandle ("errorWithCategory:message:"), (IntPtr) category, nsmessage);
			} else {
				ApiDefinitions.Messaging.void_objc_msgSendSuper_IntPtr_NativeHandle (this.SuperHandle, Selector.GetHandle ("errorWithCategory:message:"), (IntPtr) category, nsmessage);
			}

			CFString.ReleaseNative (nsmessage);
		}

		// -(void)faultWithCategory:(MelleVexLoggerCategory)category message:(NSString * _Nonnull)message __attribute__((swift_name("fault(category:message:)")));
		[Export ("faultWithCategory:message:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void Fault (MelleVexLoggerCategory category, string message)
		{
			// Same sequence as Debug and Error, sent with the fault selector.
			if (message is null)
				ObjCRuntime.ThrowHelper.ThrowArgumentNullException ("message");

			var nsmessage = CFString.CreateNative (message);

			if (IsDirectBinding) {
				ApiDefinitions.Messaging.void_objc_msgSend_IntPtr_NativeHandle (this.Handle, Selector.GetHandle ("faultWithCategory:message:"), (IntPtr) category, nsmessage);
			} else {
				ApiDefinitions.Messaging.void_objc_msgSendSuper_IntPtr_NativeHandle (this.SuperHandle, Selector.GetHandle ("faultWithCategory:message:"), (IntPtr) category, nsmessage);
			}

			CFString.ReleaseNative (nsmessage);
		}

		// -(void)setWithRedactedValues:(NSArray<NSString *> * _Nonnull)redactedValues __attribute__((swift_name("set(redactedValues:)"))) __attribute__((objc_requires_property_definitions));
		[Export ("setWithRedactedValues:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void Set (string[] redactedValues)
		{
			// Sends setWithRedactedValues:, which is a different selector from the property setter
			// below, although both take a full string array.
			if (redactedValues is null)
				ObjCRuntime.ThrowHelper.ThrowArgumentNullException ("redactedValues");

			// The temporary native array is disposed when the method returns, after the message
			// has been sent.
			using var __redactedValues = NSArray.FromStrings (redactedValues);

			if (IsDirectBinding) {
				ApiDefinitions.Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("setWithRedactedValues:"), __redactedValues.Handle);
			} else {
				ApiDefinitions.Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("setWithRedactedValues:"), __redactedValues.Handle);
			}
		}

		// -(void)warningWithCategory:(MelleVexLoggerCategory)category message:(NSString * _Nonnull)message __attribute__((swift_name("warning(category:message:)")));
		[Export ("warningWithCategory:message:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void Warning (MelleVexLoggerCategory category, string message)
		{
			// Same sequence as the other logging methods, sent with the warning selector.
			if (message is null)
				ObjCRuntime.ThrowHelper.ThrowArgumentNullException ("message");

			var nsmessage = CFString.CreateNative (message);

			if (IsDirectBinding) {
				ApiDefinitions.Messaging.void_objc_msgSend_IntPtr_NativeHandle (this.Handle, Selector.GetHandle ("warningWithCategory:message:"), (IntPtr) category, nsmessage);
			} else {
				ApiDefinitions.Messaging.void_objc_msgSendSuper_IntPtr_NativeHandle (this.SuperHandle, Selector.GetHandle ("warningWithCategory:message:"), (IntPtr) category, nsmessage);
			}

			CFString.ReleaseNative (nsmessage);
		}

		// @property (copy, nonatomic) NSArray<NSString *> * _Nonnull redactedValues __attribute__((objc_requires_property_definitions));
		[Export ("redactedValues", ArgumentSemantic.Copy)]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual string[] RedactedValues {
			// Builds a new managed string array from the returned native array on every read, so
			// changing the returned array does not change the logger.
			get {
				if (IsDirectBinding) {
					return CFArray.StringArrayFromHandle (ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("redactedValues")));
				} else {
					return CFArray.StringArrayFromHandle (ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("redactedValues")));
				}
			}
			// The setter is exported under its own selector. Null is rejected before conversion,
			// and the temporary native array is disposed when the setter returns.
			[Export ("setRedactedValues:", ArgumentSemantic.Copy)]
			set {
				if (value is null)
					ObjCRuntime.ThrowHelper.ThrowArgumentNullException ("value");

				using var nsa = NSArray.FromStrings (value);

				if (IsDirectBinding) {
					ApiDefinitions.Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("setRedactedValues:"), nsa.Handle);
				} else {
					ApiDefinitions.Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("setRedactedValues:"), nsa.Handle);
				}
			}
		}
	}

	/// <summary>
	/// Managed wrapper over the native network manager. Requests are passed as wrapped native
	/// objects, and results come back as MelleVexCompletedCall.
	/// </summary>
	[Register ("MelleVexNetworkManager", true)]
	public class MelleVexNetworkManager : NSObject {

		/// <summary>
		/// Class pointer for the network manager, resolved once by name in the same way as the
		/// logger's.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("MelleVexNetworkManager");

		public override NativeHandle ClassHandle => class_ptr;

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		protected MelleVexNetworkManager (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinitions.Messaging.this_assembly;
		}

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		protected internal MelleVexNetworkManager (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinitions.Messaging.this_assembly;
		}

		// -(instancetype _Nonnull)initWithNetworkPreferences:(MelleVexSecurePrefs * _Nonnull)networkPreferences authenticator:(MelleVexAuthenticator * _Nonnull)authenticator __attribute__((objc_designated_initializer));
		[Export ("initWithNetworkPreferences:authenticator:")]
		[DesignatedInitializer]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public MelleVexNetworkManager (MelleVexSecurePrefs networkPreferences, MelleVexAuthenticator authenticator) : base (NSObjectFlag.Empty)
		{
			// GetNonNullHandle throws ArgumentNullException naming networkPreferences when it is
			// null. The authenticator goes through GetHandle, which gives a zero handle for null
			// and passes it on as nil.
			var __networkPreferences = networkPreferences.GetNonNullHandle ("networkPreferences");
			var __authenticator = authenticator.GetHandle ();

			IsDirectBinding = GetType ().Assembly == ApiDefinitions.Messaging.this_assembly;
			if (IsDirectBinding) {
				InitializeHandle (ApiDefinitions.Messaging.NativeHandle_objc_msgSend_NativeHandle_NativeHandle (this.Handle, Selector.GetHandle ("initWithNetworkPreferences:authenticator:"), __networkPreferences, __authenticator), "initWithNetworkPreferences:authenticator:");
			} else {
				InitializeHandle (ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper_NativeHandle_NativeHandle (this.SuperHandle, Selector.GetHandle ("initWithNetworkPreferences:authenticator:"), __networkPreferences, __authenticator), "initWithNetworkPreferences:authenticator:");
			}
		}

		// -(void)executeAsync:(MelleVexWrappedRequest * _Nonnull)wrappedRequest completionHandler:(void (^ _Nonnull)(MelleVexCompletedCall * _Nonnull))completionHandler __attribute__((swift_name("executeAsync(wrappedRequest:completionHandler:)")));
		[Export ("executeAsync:completionHandler:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual unsafe void ExecuteAsync (MelleVexWrappedRequest wrappedRequest, [BlockProxy (typeof (ObjCRuntime.Trampolines.NIDActionArity1V5))] Action<MelleVexCompletedCall> completionHandler)
		{
			// The request is checked first and the handler second, so when both are null the
			// request is the one reported.
			var __wrappedRequest = wrappedRequest.GetNonNullHandle ("wrappedRequest");
			if (completionHandler is null)
				ObjCRuntime.ThrowHelper.ThrowArgumentNullException ("completionHandler");
			// Wraps the delegate in an Objective-C block on the stack. The block's address, not
			// the block value, is passed as the argument.
			var block_completionHandler = Trampolines.SDActionArity1V5.CreateBlock (completionHandler);
			try {
				// Taking the address is why the method is marked unsafe, and the block must stay
				// in scope until the message returns.
				var ptr_block_completionHandler = &block_completionHandler;
				if (IsDirectBinding) {
					ApiDefinitions.Messaging.void_objc_msgSend_NativeHandle_NativeHandle (this.Handle, Selector.GetHandle ("executeAsync:completionHandler:"), __wrappedRequest, (IntPtr) ptr_block_completionHandler);
				} else {
					ApiDefinitions.Messaging.void_objc_msgSendSuper_NativeHandle_NativeHandle (this.SuperHandle, Selector.GetHandle ("executeAsync:completionHandler:"), __wrappedRequest, (IntPtr) ptr_block_completionHandler);
				}
			} finally {
				// Disposing in finally drops the block's hold on the delegate even if the send
				// throws. Under Objective-C block rules, native code that runs the handler after
				// this method returns must have copied the block during the call.
				block_completionHandler.Dispose ();
			}
		}

		// -(MelleVexCompletedCall * _Nonnull)executeSync:(MelleVexWrappedRequest * _Nonnull)wrappedRequest __attribute__((swift_name("executeSync(wrappedRequest:)")));
		[Export ("executeSync:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual MelleVexCompletedCall ExecuteSync (MelleVexWrappedRequest wrappedRequest)
		{
			// A null request throws before any message is sent.
			var __wrappedRequest = wrappedRequest.GetNonNullHandle ("wrappedRequest");
			// Waits for the native call to return. Runtime.GetNSObject then reuses an existing
			// wrapper for the returned handle or creates a MelleVexCompletedCall around it, and
			// the null-forgiving operator relies on the native declaration marking the result
			// non-null.
			return Runtime.GetNSObject<MelleVexCompletedCall> (IsDirectBinding ? ApiDefinitions.Messaging.NativeHandle_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("executeSync:"), __wrappedRequest) : ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("executeSync:"), __wrappedRequest))!;
		}

		// -(BOOL)isBlockedByRetryAfter:(NSString * _Nonnull)requestName __attribute__((swift_name("isBlockedByRetryAfter(requestName:)")));
		[Export ("isBlockedByRetryAfter:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual bool IsBlockedByRetryAfter (string requestName)
		{
			if (requestName is null)
				ObjCRuntime.ThrowHelper.ThrowArgumentNullException ("requestName");

			// The request name becomes a native string that is freed after the message, before the
			// result is converted.
			var nsrequestName = CFString.CreateNative (requestName);

			// Objective-C BOOL comes back as a byte, and any nonzero value maps to true. For
			// example, 1 gives true and 0 gives false.
			byte retval;
			if (IsDirectBinding) {
				retval = ApiDefinitions.Messaging.bool_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("isBlockedByRetryAfter:"), nsrequestName);
			} else {
				retval = ApiDefinitions.Messaging.bool_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("isBlockedByRetryAfter:"), nsrequestName);
			}

			CFString.ReleaseNative (nsrequestName);

			return retval != 0;
		}
	}

	/// <summary>
	/// Wraps a native order. Its values are given only through the designated initializer and are
	/// read back through getters that send a message on every access.
	/// </summary>
	[Register ("MelleVexOrder", true)]
	public class MelleVexOrder : NSObject {

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("MelleVexOrder");

		public override NativeHandle ClassHandle => class_ptr;

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		protected MelleVexOrder (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinitions.Messaging.this_assembly;
		}

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		protected internal MelleVexOrder (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinitions.Messaging.this_assembly;
		}

		// -(instancetype _Nonnull)initWithId:(NSString * _Nonnull)id lineItems:(MelleVexLineItem * _Nonnull[] _Nonnull)lineItems totalValue:(NSDecimalNumber * _Nonnull)totalValue currency:(NSString * _Nonnull)currency attributes:(NSDictionary<NSString *,id> * _Nonnull)attributes __attribute__((objc_designated_initializer)) __attribute__((swift_name("init(id:lineItems:totalValue:currency:attributes:)")));
		[Export ("initWithId:lineItems:totalValue:currency:attributes:")]
		[DesignatedInitializer]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public MelleVexOrder (string id, MelleVexLineItem[] lineItems, NSDecimalNumber totalValue, string currency, NSDictionary<NSString, NSObject> attributes) : base (NSObjectFlag.Empty)
		{
			// The id and the line items are checked up front. The total value goes through
			// GetHandle, so null becomes nil, while the attributes must be non-null.
			if (id is null)
				ObjCRuntime.ThrowHelper.ThrowArgumentNullException ("id");
			if (lineItems is null)
				ObjCRuntime.ThrowHelper.ThrowArgumentNullException ("lineItems");
			var __totalValue = totalValue.GetHandle ();
			var __attributes = attributes.GetNonNullHandle ("attributes");

			// The native id and currency strings are released after init, and the line-item array
			// is disposed when the constructor ends.
			var nsid = CFString.CreateNative (id);
			// Builds a native array that holds each line item's handle in input order. An empty
			// array is passed as an empty native array.
			using var __lineItems = NSArray.FromNSObjects (lineItems);
			var nscurrency = CFString.CreateNative (currency);

			IsDirectBinding = GetType ().Assembly == ApiDefinitions.Messaging.this_assembly;
			if (IsDirectBinding) {
				// The five object arguments go in selector order: id, line items, total value,
				// currency and attributes.
				InitializeHandle (ApiDefinitions.Messaging.NativeHandle_objc_msgSend_NativeHandle_NativeHandle_NativeHandle_NativeHandle_NativeHandle (this.Handle, Selector.GetHandle ("initWithId:lineItems:totalValue:currency:attributes:"), nsid, __lineItems.Handle, __totalValue, nscurrency, __attributes), "initWithId:lineItems:totalValue:currency:attributes:");
			} else {
				InitializeHandle (ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper_NativeHandle_NativeHandle_NativeHandle_NativeHandle_NativeHandle (this.SuperHandle, Selector.GetHandle ("initWithId:lineItems:totalValue:currency:attributes:"), nsid, __lineItems.Handle, __totalValue, nscurrency, __attributes), "initWithId:lineItems:totalValue:currency:attributes:");
			}

			CFString.ReleaseNative (nsid);
			CFString.ReleaseNative (nscurrency);
		}

		// @property (copy, nonatomic) NSDictionary<NSString *,id> * _Nonnull attributes;
		[Export ("attributes", ArgumentSemantic.Copy)]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual NSDictionary<NSString, NSObject> Attributes {
			get {
				// Returns a dictionary wrapper for the handle that the native getter gives back on
				// each access.
				return Runtime.GetNSObject<NSDictionary<NSString, NSObject>> (IsDirectBinding ? ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("attributes")) : ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("attributes")))!;
			}
		}

		// @property (copy, nonatomic) NSString * _Nonnull currency;
		[Export ("currency")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual string Currency {
			get {
				// CFString.FromHandle copies the native string into a new managed string on each
				// read.
				return CFString.FromHandle (IsDirectBinding ? ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("currency")) : ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("currency")))!;
			}
		}

		// @property (copy, nonatomic) NSString * _Nonnull id;
		[Export ("id")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual string Id {
			get {
				// Reads the id in the same way as Currency, copying it into a new managed string
				// each time.
				return CFString.FromHandle (IsDirectBinding ? ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("id")) : ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("id")))!;
			}
		}

		// @property (copy, nonatomic) NSArray<MelleVexLineItem *> * _Nonnull lineItems;
		[Export ("lineItems", ArgumentSemantic.Copy)]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual MelleVexLineItem[] LineItems {
			get {
				// Builds a new managed array on each read, with one wrapper per native element in
				// the native order.
				return CFArray.ArrayFromHandle<MelleVexLineItem> (IsDirectBinding ? ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("lineItems")) : ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("lineItems")))!;
			}
		}

		[Export ("totalValue", ArgumentSemantic.Retain)]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual NSDecimalNumber TotalValue {
			get {
				// Returned as the native decimal wrapper, with no conversion to a managed numeric
				// type here.
				return Runtime.GetNSObject<NSDecimalNumber> (IsDirectBinding ? ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("totalValue")) : ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("totalValue")))!;
			}
		}
	}

	/// <summary>
	/// Order event built on MelleVexEngagementEvent that adds a read-only order.
	/// </summary>
	[Register ("MelleVexOrderEvent", true)]
	public class MelleVexOrderEvent : MelleVexEngagementEvent {

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("MelleVexOrderEvent");

		public override NativeHandle ClassHandle => class_ptr;

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("init")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public MelleVexOrderEvent () : base (NSObjectFlag.Empty)
		{
			// The parameterless constructor sends a plain init. Because the base was given
			// NSObjectFlag.Empty, this is the only init message the object receives.
			IsDirectBinding = GetType ().Assembly == ApiDefinitions.Messaging.this_assembly;
			if (IsDirectBinding) {
				InitializeHandle (ApiDefinitions.Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("init")), "init");
			} else {
				InitializeHandle (ApiDefinitions.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("init")), "init");
			}
		}

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		protected MelleVexOrderEvent (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinitions.Messaging.this_assembly;
		}

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		protected internal MelleVexOrderEvent (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinitions.Messaging.this_assembly;
		}

		// @property (retain, nonatomic) MelleVexOrder * _Nonnull order;
		[Export ("order", ArgumentSemantic.Retain)]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual MelleVexOrder Order {
			get {
				// Wraps the order handle that the native getter returns, reusing an existing
				// wrapper for that handle when there is one.
				return Runtime.GetNSObject<MelleVexOrder> (IsDirectBinding ? ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("order")) : ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("order")))!;
			}
		}
	}

	/// <summary>
	/// Preorder event that derives from the order event and adds an initializer that takes the
	/// order.
	/// </summary>
	[Register ("MelleVexPreorderEvent", true)]
	public class MelleVexPreorderEvent : MelleVexOrderEvent {

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("MelleVexPreorderEvent");

		public override NativeHandle ClassHandle => class_ptr;

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("init")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public MelleVexPreorderEvent () : base (NSObjectFlag.Empty)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinitions.Messaging.this_assembly;
			if (IsDirectBinding) {
				InitializeHandle (ApiDefinitions.Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("init")), "init");
			} else {
				InitializeHandle (ApiDefinitions.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("init")), "init");
			}
		}

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		protected MelleVexPreorderEvent (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinitions.Messaging.this_assembly;
		}

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		protected internal MelleVexPreorderEvent (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinitions.Messaging.this_assembly;
		}

		// -(instancetype _Nonnull)initWithOrder:(MelleVexOrder * _Nonnull)order __attribute__((objc_designated_initializer));
		[Export ("initWithOrder:")]
		[DesignatedInitializer]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public MelleVexPreorderEvent (MelleVexOrder order) : base (NSObjectFlag.Empty)
		{
			// The order must be non-null; a null order throws before the dispatch flag is set or
			// any message is sent.
			var __order = order.GetNonNullHandle ("order");

			IsDirectBinding = GetType ().Assembly == ApiDefinitions.Messaging.this_assembly;
			// Sends initWithOrder: with the order's handle, and the returned handle becomes this
			// object's native instance.
			if (IsDirectBinding) {
				InitializeHandle (ApiDefinitions.Messaging.NativeHandle_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("initWithOrder:"), __order), "initWithOrder:");
			} else {
				InitializeHandle (ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("initWithOrder:"), __order), "initWithOrder:");
			}
		}
	}
}
