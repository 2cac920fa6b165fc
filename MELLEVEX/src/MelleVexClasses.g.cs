using System;
using System.ComponentModel;

using CoreFoundation;
using Foundation;
using ObjCRuntime;

namespace MELLEVEX {
	// Classes that exist only as definitions (MELLEVEX.cs, MelleVexEngagementEvent.cs,
	// ApiDefinition.Config/Core/EventsAndPrefs/WrappedRequests.cs) and that the bound classes
	// derive from or take: bound here as the generator makes them, with the members their callers use.

	// @interface MelleVexEngagementEvent : NSObject <MelleVexEvent>
	[Register ("MelleVexEngagementEvent", true)]
	public class MelleVexEngagementEvent : NSObject, IMelleVexEvent {
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("MelleVexEngagementEvent");

		public override NativeHandle ClassHandle => class_ptr;

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		protected MelleVexEngagementEvent (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinitions.Messaging.this_assembly;
		}

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		protected internal MelleVexEngagementEvent (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinitions.Messaging.this_assembly;
		}

		[Export ("attributes", ArgumentSemantic.Copy)]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual NSDictionary<NSString, NSObject> Attributes {
			get {
				return Runtime.GetNSObject<NSDictionary<NSString, NSObject>> (IsDirectBinding ? ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("attributes")) : ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("attributes")));
			}
		}

		[Export ("id")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual string Id {
			get {
				return CFString.FromHandle (IsDirectBinding ? ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("id")) : ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("id")));
			}
		}

		[Export ("name")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual string Name {
			get {
				return CFString.FromHandle (IsDirectBinding ? ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("name")) : ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("name")));
			}
		}

		[Export ("category")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual MelleVexEventCategory Category {
			get {
				return (MelleVexEventCategory) (long) (IsDirectBinding ? ApiDefinitions.Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("category")) : ApiDefinitions.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("category")));
			}
		}
	}

	// @interface MelleVexCartEvent : MelleVexEngagementEvent
	[Register ("MelleVexCartEvent", true)]
	public class MelleVexCartEvent : MelleVexEngagementEvent {
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("MelleVexCartEvent");

		public override NativeHandle ClassHandle => class_ptr;

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		protected MelleVexCartEvent (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinitions.Messaging.this_assembly;
		}

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		protected internal MelleVexCartEvent (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinitions.Messaging.this_assembly;
		}

		[Export ("lineItems", ArgumentSemantic.Copy)]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual MelleVexLineItem[] LineItems {
			get {
				return CFArray.ArrayFromHandle<MelleVexLineItem> (IsDirectBinding ? ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("lineItems")) : ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("lineItems")));
			}
		}
	}

	// @interface MelleVexBehavior : NSObject
	[Register ("MelleVexBehavior", true)]
	public class MelleVexBehavior : NSObject {
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("MelleVexBehavior");

		public override NativeHandle ClassHandle => class_ptr;

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		protected MelleVexBehavior (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinitions.Messaging.this_assembly;
		}

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		protected internal MelleVexBehavior (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinitions.Messaging.this_assembly;
		}
	}

	// @interface MelleVex : NSObject (ApiDefinition.Core.cs): the SDK entry class
	[Register ("MelleVex", true)]
	public class MelleVex : NSObject {
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("MelleVex");

		public override NativeHandle ClassHandle => class_ptr;

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		protected MelleVex (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinitions.Messaging.this_assembly;
		}

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		protected internal MelleVex (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinitions.Messaging.this_assembly;
		}

		// +(void)initializeSdk:(MelleVexConfigBuilder * _Nonnull)configBuilder;
		[Export ("initializeSdk:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static void InitializeSdk (MelleVexConfigBuilder configBuilder)
		{
			var __configBuilder = configBuilder.GetNonNullHandle (nameof (configBuilder));
			ApiDefinitions.Messaging.void_objc_msgSend_NativeHandle (class_ptr, Selector.GetHandle ("initializeSdk:"), __configBuilder);
		}
	}

	// @interface MelleVexConfigBuilder : NSObject (ApiDefinition.Config.cs): chains module configs into a MelleVexConfig
	[Register ("MelleVexConfigBuilder", true)]
	public class MelleVexConfigBuilder : NSObject {
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("MelleVexConfigBuilder");

		public override NativeHandle ClassHandle => class_ptr;

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		protected MelleVexConfigBuilder (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinitions.Messaging.this_assembly;
		}

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		protected internal MelleVexConfigBuilder (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinitions.Messaging.this_assembly;
		}

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("init")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public MelleVexConfigBuilder () : base (NSObjectFlag.Empty)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinitions.Messaging.this_assembly;
			if (IsDirectBinding)
				InitializeHandle (ApiDefinitions.Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("init")), "init");
			else
				InitializeHandle (ApiDefinitions.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("init")), "init");
		}

		// -(MelleVexConfigBuilder * _Nonnull)setPushWithConfig:(id<MelleVexModuleConfig> _Nonnull)config onCompletion:(void (^ _Nullable)(MelleVexOperationResult))onCompletion;
		[Export ("setPushWithConfig:onCompletion:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual unsafe MelleVexConfigBuilder SetPush (IMelleVexModuleConfig config, [BlockProxy (typeof (Trampolines.NIDActionArity1V4))] Action<MelleVexOperationResult> onCompletion)
		{
			var __config = config.GetNonNullHandle (nameof (config));
			// A null onCompletion goes over as a nil block.
			var block_onCompletion = Trampolines.SDActionArity1V4.CreateNullableBlock (onCompletion);
			BlockLiteral *block_ptr_onCompletion = onCompletion is null ? null : &block_onCompletion;
			try {
				if (IsDirectBinding)
					return Runtime.GetNSObject<MelleVexConfigBuilder> (ApiDefinitions.Messaging.NativeHandle_objc_msgSend_NativeHandle_NativeHandle (this.Handle, Selector.GetHandle ("setPushWithConfig:onCompletion:"), __config, (IntPtr) block_ptr_onCompletion))!;
				return Runtime.GetNSObject<MelleVexConfigBuilder> (ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper_NativeHandle_NativeHandle (this.SuperHandle, Selector.GetHandle ("setPushWithConfig:onCompletion:"), __config, (IntPtr) block_ptr_onCompletion))!;
			} finally {
				block_onCompletion.Dispose ();
			}
		}

		// -(MelleVexConfigBuilder * _Nonnull)setCdpWithConfig:(id<MelleVexModuleConfig> _Nonnull)config onCompletion:(void (^ _Nullable)(MelleVexOperationResult))onCompletion;
		[Export ("setCdpWithConfig:onCompletion:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual unsafe MelleVexConfigBuilder SetCdp (IMelleVexModuleConfig config, [BlockProxy (typeof (Trampolines.NIDActionArity1V4))] Action<MelleVexOperationResult> onCompletion)
		{
			var __config = config.GetNonNullHandle (nameof (config));
			// A null onCompletion goes over as a nil block.
			var block_onCompletion = Trampolines.SDActionArity1V4.CreateNullableBlock (onCompletion);
			BlockLiteral *block_ptr_onCompletion = onCompletion is null ? null : &block_onCompletion;
			try {
				if (IsDirectBinding)
					return Runtime.GetNSObject<MelleVexConfigBuilder> (ApiDefinitions.Messaging.NativeHandle_objc_msgSend_NativeHandle_NativeHandle (this.Handle, Selector.GetHandle ("setCdpWithConfig:onCompletion:"), __config, (IntPtr) block_ptr_onCompletion))!;
				return Runtime.GetNSObject<MelleVexConfigBuilder> (ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper_NativeHandle_NativeHandle (this.SuperHandle, Selector.GetHandle ("setCdpWithConfig:onCompletion:"), __config, (IntPtr) block_ptr_onCompletion))!;
			} finally {
				block_onCompletion.Dispose ();
			}
		}

		// -(MelleVexConfig * _Nonnull)build;
		[Export ("build")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual MelleVexConfig Build ()
		{
			if (IsDirectBinding)
				return Runtime.GetNSObject<MelleVexConfig> (ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("build")))!;
			return Runtime.GetNSObject<MelleVexConfig> (ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("build")))!;
		}
	}

	// @interface MelleVexConfig : NSObject
	[Register ("MelleVexConfig", true)]
	public class MelleVexConfig : NSObject {
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("MelleVexConfig");

		public override NativeHandle ClassHandle => class_ptr;

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		protected MelleVexConfig (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinitions.Messaging.this_assembly;
		}

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		protected internal MelleVexConfig (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinitions.Messaging.this_assembly;
		}
	}

	// @interface MelleVexComponents : NSObject
	[Register ("MelleVexComponents", true)]
	public class MelleVexComponents : NSObject {
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("MelleVexComponents");

		public override NativeHandle ClassHandle => class_ptr;

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		protected MelleVexComponents (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinitions.Messaging.this_assembly;
		}

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		protected internal MelleVexComponents (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinitions.Messaging.this_assembly;
		}
	}

	// @interface MelleVexMessage : NSObject
	[Register ("MelleVexMessage", true)]
	public class MelleVexMessage : NSObject {
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("MelleVexMessage");

		public override NativeHandle ClassHandle => class_ptr;

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		protected MelleVexMessage (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinitions.Messaging.this_assembly;
		}

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		protected internal MelleVexMessage (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinitions.Messaging.this_assembly;
		}
	}

	// @interface MelleVexLineItem : NSObject
	[Register ("MelleVexLineItem", true)]
	public class MelleVexLineItem : NSObject {
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("MelleVexLineItem");

		public override NativeHandle ClassHandle => class_ptr;

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		protected MelleVexLineItem (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinitions.Messaging.this_assembly;
		}

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		protected internal MelleVexLineItem (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinitions.Messaging.this_assembly;
		}
	}

	// @interface MelleVexSecurePrefs : NSObject
	[Register ("MelleVexSecurePrefs", true)]
	public class MelleVexSecurePrefs : NSObject {
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("MelleVexSecurePrefs");

		public override NativeHandle ClassHandle => class_ptr;

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		protected MelleVexSecurePrefs (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinitions.Messaging.this_assembly;
		}

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		protected internal MelleVexSecurePrefs (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinitions.Messaging.this_assembly;
		}
	}

	// @interface MelleVexAuthHeader : NSObject
	[Register ("MelleVexAuthHeader", true)]
	public class MelleVexAuthHeader : NSObject {
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("MelleVexAuthHeader");

		public override NativeHandle ClassHandle => class_ptr;

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		protected MelleVexAuthHeader (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinitions.Messaging.this_assembly;
		}

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		protected internal MelleVexAuthHeader (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinitions.Messaging.this_assembly;
		}
	}

	// @interface MelleVexWrappedRequest : NSObject
	[Register ("MelleVexWrappedRequest", true)]
	public class MelleVexWrappedRequest : NSObject {
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("MelleVexWrappedRequest");

		public override NativeHandle ClassHandle => class_ptr;

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		protected MelleVexWrappedRequest (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinitions.Messaging.this_assembly;
		}

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		protected internal MelleVexWrappedRequest (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinitions.Messaging.this_assembly;
		}
	}

	// @interface MelleVexCompletedCall : NSObject
	[Register ("MelleVexCompletedCall", true)]
	public class MelleVexCompletedCall : NSObject {
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("MelleVexCompletedCall");

		public override NativeHandle ClassHandle => class_ptr;

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		protected MelleVexCompletedCall (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinitions.Messaging.this_assembly;
		}

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		protected internal MelleVexCompletedCall (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinitions.Messaging.this_assembly;
		}
	}
	// @protocol MelleVexAuthenticator (MELLEVEX.cs): model class of the protocol, the type
	// MelleVexNetworkManager is built with; a managed subclass supplies the token headers.
	[Protocol]
	[Register ("ApiDefinitions__MELLEVEX_MelleVexAuthenticator", false)]
	[Model]
	public abstract class MelleVexAuthenticator : NSObject, IMelleVexAuthenticator {
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("init")]
		protected MelleVexAuthenticator () : base (NSObjectFlag.Empty)
		{
			IsDirectBinding = false;
			InitializeHandle (ApiDefinitions.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("init")), "init");
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected MelleVexAuthenticator (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = false;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal MelleVexAuthenticator (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = false;
		}

		[Export ("refreshAuthTokenHeader")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual MelleVexAuthHeader RefreshAuthTokenHeader ()
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("deleteCachedToken")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void DeleteCachedToken ()
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public abstract NSLock Lock {
			[Export ("lock", ArgumentSemantic.Strong)]
			get;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public abstract MelleVexAuthHeader CachedTokenHeader {
			[Export ("getCachedTokenHeader")]
			get;
		}
	}
}
