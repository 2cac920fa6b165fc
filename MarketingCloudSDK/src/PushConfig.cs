/*
 * Exposes two native Objective-C classes to managed code: a builder that collects push settings,
 * and the read-only configuration object it produces. A caller constructs PushConfigBuilder with
 * an app id, chains setter calls, and then calls Build to get a PushConfig. Each setter sends one
 * selector to the native builder and wraps the native object that comes back as a builder again.
 * Every member chooses between messaging its own handle and messaging the native superclass, based
 * on IsDirectBinding, which each constructor sets from the runtime type's assembly. Managed
 * strings are turned into native strings only for the length of a single call.
 */
using System;
using System.ComponentModel;
using Foundation;
using ObjCRuntime;
using UIKit;
using MELLEVEX;
using CoreFoundation;
namespace MarketingCloudSDK {
	/// <summary>
	/// Binds to an existing native class under this registered name rather than creating a new one.
	/// PushConfig has no public constructor here, so instances come from Build or from the runtime
	/// wrapping a native handle.
	/// </summary>
	[Register ("_TtC17MarketingCloudSDK10PushConfig", true)]
	public class PushConfig : NSObject, IMelleVexModuleConfig {
		/// <summary>
		/// The native class handle is resolved once by name when the type initializes. ClassHandle
		/// returns it so the runtime knows which Objective-C class this wrapper stands for.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("_TtC17MarketingCloudSDK10PushConfig");

		public override NativeHandle ClassHandle { get { return class_ptr; } }

		/// <summary>
		/// Lets a subclass skip native initialization; a subclass that uses it must create the
		/// handle itself.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected PushConfig (NSObjectFlag t) : base(t)
		{
			// True only when the object's runtime type is declared in the same assembly as the
			// Messaging helpers. A managed subclass from another assembly gets false, so its calls
			// go to the native superclass through SuperHandle and do not dispatch back into that
			// subclass's own exported overrides.
			IsDirectBinding = GetType ().Assembly == global::ApiDefinitions.Messaging.this_assembly;
		}

		/// <summary>
		/// Used when the runtime wraps a native object that already exists, such as the one Build
		/// returns; no init selector is sent.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal PushConfig (NativeHandle handle) : base(handle)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinitions.Messaging.this_assembly;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("appId")]
		public virtual string AppId {
			get {
				if (IsDirectBinding) {
					return CFString.FromHandle (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("appId")));
				} else {
					return CFString.FromHandle (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("appId")));
				  }
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("name")]
		public virtual MelleVexModuleName Name {
			get {
				if (IsDirectBinding) {
					// The native enum comes back as a pointer-sized integer and is cast through
					// long, so MelleVexModuleName must keep a 64-bit underlying type.
					return (MelleVexModuleName) (long) global::ApiDefinitions.Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("name"));
				} else {
					return (MelleVexModuleName) (long) global::ApiDefinitions.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("name"));
				  }
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("trackScreens")]
		public virtual bool TrackScreens {
			get {
				if (IsDirectBinding) {
					// The native BOOL arrives as a byte, and any nonzero value reads as true.
					return global::ApiDefinitions.Messaging.bool_objc_msgSend (this.Handle, Selector.GetHandle ("trackScreens")) != 0;
				} else {
					return global::ApiDefinitions.Messaging.bool_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("trackScreens")) != 0;
				  }
			}
			[Export ("setTrackScreens:")]
			set {
				if (IsDirectBinding) {
					// Encodes the flag as 1 or 0 for the native BOOL parameter.
					global::ApiDefinitions.Messaging.void_objc_msgSend_bool (this.Handle, Selector.GetHandle ("setTrackScreens:"), value ? (byte) 1 : (byte) 0);
				} else {
					global::ApiDefinitions.Messaging.void_objc_msgSendSuper_bool (this.SuperHandle, Selector.GetHandle ("setTrackScreens:"), value ? (byte) 1 : (byte) 0);
				}
			}
		}
	}

	/// <summary>
	/// Every Set method returns the builder that the native side hands back, so calls can be
	/// chained, for example new PushConfigBuilder(id).SetInboxEnabled(true).Build().
	/// </summary>
	[Register ("_TtC17MarketingCloudSDK17PushConfigBuilder", true)]
	public class PushConfigBuilder : NSObject {
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("_TtC17MarketingCloudSDK17PushConfigBuilder");

		public override NativeHandle ClassHandle { get { return class_ptr; } }

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected PushConfigBuilder (NSObjectFlag t) : base(t)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinitions.Messaging.this_assembly;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal PushConfigBuilder (NativeHandle handle) : base(handle)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinitions.Messaging.this_assembly;
		}

		/// <summary>
		/// Passing NSObjectFlag.Empty to the base skips the default init, so initWithAppId: is the
		/// only native initialization this object gets.
		/// </summary>
		[DesignatedInitializer]
		[Export ("initWithAppId:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public PushConfigBuilder(string appId) : base (NSObjectFlag.Empty)
		{
			// The null check runs before any native string is allocated, so a null id throws
			// without touching native memory.
			if (appId == null) {
				throw new ArgumentNullException("appId");
			}
			// Creates a native string for the native call to read; it is released once init has
			// returned.
			NativeHandle arg_appId = CFString.CreateNative (appId);
			// Must be set before the init message, because it decides whether that message goes to
			// Handle or to SuperHandle.
			IsDirectBinding = GetType ().Assembly == global::ApiDefinitions.Messaging.this_assembly;
			if (IsDirectBinding) {
				// InitializeHandle adopts the handle that initWithAppId: returns. The selector
				// name is passed along so that a failed init can be reported against that
				// selector.
				InitializeHandle (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("initWithAppId:"), arg_appId), "initWithAppId:");
			} else {
				InitializeHandle (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("initWithAppId:"), arg_appId), "initWithAppId:");
			}
			// The release comes only after the message has returned, because the string must stay
			// valid for the whole call.
			CFString.ReleaseNative (arg_appId);
		}

		/// <summary>
		/// Asks the native builder for its configuration object. GetNSObject reuses a managed
		/// wrapper already tied to the returned handle; otherwise it creates a PushConfig through
		/// the handle constructor.
		/// </summary>
		[Export ("build")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual PushConfig Build ()
		{
			if (IsDirectBinding) {
				return Runtime.GetNSObject<PushConfig> (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("build")));
			} else {
				return Runtime.GetNSObject<PushConfig> (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("build")));
			}
		}

		[Export ("setAccessToken:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual PushConfigBuilder SetAccessToken (string accessToken)
		{
			// Follows the same string pattern as the constructor: reject null, create a native
			// string, send the message, then release the string.
			if (accessToken == null) {
				throw new ArgumentNullException("accessToken");
			}
			NativeHandle arg_accessToken = CFString.CreateNative (accessToken);
			PushConfigBuilder __result;
			if (IsDirectBinding) {
				// GetNSObject maps the returned native builder to its existing managed peer when
				// the handle already has one, so chained calls keep working on the same managed
				// object.
				__result = Runtime.GetNSObject<PushConfigBuilder> (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("setAccessToken:"), arg_accessToken));
			} else {
				__result = Runtime.GetNSObject<PushConfigBuilder> (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("setAccessToken:"), arg_accessToken));
			}
			// The result is stored before the release, so the native string stays alive until the
			// message has completed.
			CFString.ReleaseNative (arg_accessToken);
			return __result;
		}

		[Export ("setAnalyticsEnabled:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual PushConfigBuilder SetAnalyticsEnabled (bool enabled)
		{
			// The flag is sent as a byte, 1 or 0. Every bool setter below follows the same pattern
			// and keeps no managed copy of the value; the setting lives only in the native
			// builder.
			if (IsDirectBinding) {
				return Runtime.GetNSObject<PushConfigBuilder> (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSend_bool (this.Handle, Selector.GetHandle ("setAnalyticsEnabled:"), enabled ? (byte) 1 : (byte) 0));
			} else {
				return Runtime.GetNSObject<PushConfigBuilder> (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper_bool (this.SuperHandle, Selector.GetHandle ("setAnalyticsEnabled:"), enabled ? (byte) 1 : (byte) 0));
			}
		}

		[Export ("setApplicationControlsBadging:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual PushConfigBuilder SetApplicationControlsBadging (bool enabled)
		{
			if (IsDirectBinding) {
				return Runtime.GetNSObject<PushConfigBuilder> (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSend_bool (this.Handle, Selector.GetHandle ("setApplicationControlsBadging:"), enabled ? (byte) 1 : (byte) 0));
			} else {
				return Runtime.GetNSObject<PushConfigBuilder> (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper_bool (this.SuperHandle, Selector.GetHandle ("setApplicationControlsBadging:"), enabled ? (byte) 1 : (byte) 0));
			}
		}

		[Export ("setDelayRegistrationUntilContactKeyIsSet:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual PushConfigBuilder SetDelayRegistrationUntilContactKeyIsSet (bool enabled)
		{
			if (IsDirectBinding) {
				return Runtime.GetNSObject<PushConfigBuilder> (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSend_bool (this.Handle, Selector.GetHandle ("setDelayRegistrationUntilContactKeyIsSet:"), enabled ? (byte) 1 : (byte) 0));
			} else {
				return Runtime.GetNSObject<PushConfigBuilder> (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper_bool (this.SuperHandle, Selector.GetHandle ("setDelayRegistrationUntilContactKeyIsSet:"), enabled ? (byte) 1 : (byte) 0));
			}
		}

		[Export ("setEnableScreenEntryTracking:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual PushConfigBuilder SetEnableScreenEntryTracking (bool enabled)
		{
			if (IsDirectBinding) {
				return Runtime.GetNSObject<PushConfigBuilder> (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSend_bool (this.Handle, Selector.GetHandle ("setEnableScreenEntryTracking:"), enabled ? (byte) 1 : (byte) 0));
			} else {
				return Runtime.GetNSObject<PushConfigBuilder> (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper_bool (this.SuperHandle, Selector.GetHandle ("setEnableScreenEntryTracking:"), enabled ? (byte) 1 : (byte) 0));
			}
		}

		[Export ("setInboxEnabled:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual PushConfigBuilder SetInboxEnabled (bool enabled)
		{
			if (IsDirectBinding) {
				return Runtime.GetNSObject<PushConfigBuilder> (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSend_bool (this.Handle, Selector.GetHandle ("setInboxEnabled:"), enabled ? (byte) 1 : (byte) 0));
			} else {
				return Runtime.GetNSObject<PushConfigBuilder> (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper_bool (this.SuperHandle, Selector.GetHandle ("setInboxEnabled:"), enabled ? (byte) 1 : (byte) 0));
			}
		}

		[Export ("setLocationEnabled:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual PushConfigBuilder SetLocationEnabled (bool enabled)
		{
			if (IsDirectBinding) {
				return Runtime.GetNSObject<PushConfigBuilder> (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSend_bool (this.Handle, Selector.GetHandle ("setLocationEnabled:"), enabled ? (byte) 1 : (byte) 0));
			} else {
				return Runtime.GetNSObject<PushConfigBuilder> (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper_bool (this.SuperHandle, Selector.GetHandle ("setLocationEnabled:"), enabled ? (byte) 1 : (byte) 0));
			}
		}

		[Export ("setMarkMessageReadOnInboxNotificationOpen:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual PushConfigBuilder SetMarkMessageReadOnInboxNotificationOpen (bool enabled)
		{
			if (IsDirectBinding) {
				return Runtime.GetNSObject<PushConfigBuilder> (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSend_bool (this.Handle, Selector.GetHandle ("setMarkMessageReadOnInboxNotificationOpen:"), enabled ? (byte) 1 : (byte) 0));
			} else {
				return Runtime.GetNSObject<PushConfigBuilder> (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper_bool (this.SuperHandle, Selector.GetHandle ("setMarkMessageReadOnInboxNotificationOpen:"), enabled ? (byte) 1 : (byte) 0));
			}
		}

		/// <summary>
		/// GetNonNullHandle throws ArgumentNullException for a null endpoint. No native copy is
		/// made because NSUrl already wraps a native object, so unlike the string setters there is
		/// nothing to release afterwards.
		/// </summary>
		[Export ("setMarketingCloudServerUrl:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual PushConfigBuilder SetMarketingCloudServerUrl (NSUrl endpoint)
		{
			NativeHandle arg_endpoint = endpoint.GetNonNullHandle ("endpoint");
			if (IsDirectBinding) {
				return Runtime.GetNSObject<PushConfigBuilder> (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("setMarketingCloudServerUrl:"), arg_endpoint));
			} else {
				return Runtime.GetNSObject<PushConfigBuilder> (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("setMarketingCloudServerUrl:"), arg_endpoint));
			}
		}

		[Export ("setMid:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual PushConfigBuilder SetMid (string mid)
		{
			if (mid == null) {
				throw new ArgumentNullException("mid");
			}
			// Same lifetime rule as SetAccessToken: the native string exists only between this
			// line and the release after the message.
			NativeHandle arg_mid = CFString.CreateNative (mid);
			PushConfigBuilder __result;
			if (IsDirectBinding) {
				__result = Runtime.GetNSObject<PushConfigBuilder> (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("setMid:"), arg_mid));
			} else {
				__result = Runtime.GetNSObject<PushConfigBuilder> (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("setMid:"), arg_mid));
			}
			CFString.ReleaseNative (arg_mid);
			return __result;
		}

		[Export ("setPIAnalyticsEnabled:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual PushConfigBuilder SetPIAnalyticsEnabled (bool enabled)
		{
			if (IsDirectBinding) {
				return Runtime.GetNSObject<PushConfigBuilder> (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSend_bool (this.Handle, Selector.GetHandle ("setPIAnalyticsEnabled:"), enabled ? (byte) 1 : (byte) 0));
			} else {
				return Runtime.GetNSObject<PushConfigBuilder> (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper_bool (this.SuperHandle, Selector.GetHandle ("setPIAnalyticsEnabled:"), enabled ? (byte) 1 : (byte) 0));
			}
		}

		/// <summary>
		/// Like the other setters, this passes its flag through unchecked; no combination of flags
		/// is validated on the managed side.
		/// </summary>
		[Export ("setUseLegacyPIIdentifier:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual PushConfigBuilder SetUseLegacyPIIdentifier (bool enabled)
		{
			if (IsDirectBinding) {
				return Runtime.GetNSObject<PushConfigBuilder> (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSend_bool (this.Handle, Selector.GetHandle ("setUseLegacyPIIdentifier:"), enabled ? (byte) 1 : (byte) 0));
			} else {
				return Runtime.GetNSObject<PushConfigBuilder> (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper_bool (this.SuperHandle, Selector.GetHandle ("setUseLegacyPIIdentifier:"), enabled ? (byte) 1 : (byte) 0));
			}
		}
	}
}
