using System;
using System.ComponentModel;

using CoreFoundation;
using Foundation;
using ObjCRuntime;
using UIKit;
using MELLEVEX;

namespace MarketingCloudSDK {
	// The push module's own class and protocols that the categories (MobilePushSDK_*), the
	// delegates and the event wrapper name, bound as the generator makes them, with the members
	// their callers use.

	// @interface MobilePushSDK : NSObject: the push SDK object; the MobilePushSDK_* categories add
	// their "quaneno_" selectors to it.
	[Register ("MobilePushSDK", true)]
	public class MobilePushSDK : NSObject {
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("MobilePushSDK");

		public override NativeHandle ClassHandle => class_ptr;

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected MobilePushSDK (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == typeof (MobilePushSDK).Assembly;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal MobilePushSDK (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == typeof (MobilePushSDK).Assembly;
		}

		// +(instancetype _Nonnull)sharedInstance;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static MobilePushSDK SharedInstance {
			[Export ("sharedInstance")]
			get {
				return Runtime.GetNSObject<MobilePushSDK> (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSend (class_ptr, Selector.GetHandle ("sharedInstance")));
			}
		}

		// -(void)quaneno_setDeviceToken:(NSData * _Nonnull)deviceToken;
		[Export ("quaneno_setDeviceToken:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void SetDeviceToken (NSData deviceToken)
		{
			var __deviceToken = deviceToken.GetNonNullHandle (nameof (deviceToken));
			if (IsDirectBinding)
				global::ApiDefinitions.Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("quaneno_setDeviceToken:"), __deviceToken);
			else
				global::ApiDefinitions.Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("quaneno_setDeviceToken:"), __deviceToken);
		}

		// -(NSDictionary * _Nonnull)quaneno_attributes: the contact's attributes (name to value).
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual NSDictionary Attributes {
			[Export ("quaneno_attributes")]
			get {
				if (IsDirectBinding)
					return Runtime.GetNSObject<NSDictionary> (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("quaneno_attributes")));
				return Runtime.GetNSObject<NSDictionary> (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("quaneno_attributes")));
			}
		}

		// -(BOOL)quaneno_setAttributeNamed:(NSString * _Nonnull)name value:(NSString * _Nonnull)value;
		[Export ("quaneno_setAttributeNamed:value:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual bool SetAttributeNamed (string name, string value)
		{
			if (name is null)
				ObjCRuntime.ThrowHelper.ThrowArgumentNullException (nameof (name));
			if (value is null)
				ObjCRuntime.ThrowHelper.ThrowArgumentNullException (nameof (value));
			var nsname = CFString.CreateNative (name);
			var nsvalue = CFString.CreateNative (value);
			byte ret;
			if (IsDirectBinding)
				ret = global::ApiDefinitions.Messaging.bool_objc_msgSend_NativeHandle_NativeHandle (this.Handle, Selector.GetHandle ("quaneno_setAttributeNamed:value:"), nsname, nsvalue);
			else
				ret = global::ApiDefinitions.Messaging.bool_objc_msgSendSuper_NativeHandle_NativeHandle (this.SuperHandle, Selector.GetHandle ("quaneno_setAttributeNamed:value:"), nsname, nsvalue);
			CFString.ReleaseNative (nsname);
			CFString.ReleaseNative (nsvalue);
			return ret != 0;
		}
	}

	// @protocol QUANENOEvent: an event the push SDK tracks (QUANENOEvent, QUANENOEventWrapper).
	[Protocol (Name = "QUANENOEvent", WrapperType = typeof (QUANENOEventWrapper))]
	public interface ISFMCEvent : INativeObject, IDisposable {
		string Key { [Export ("key")] get; }

		string EventId { [Export ("eventId")] get; }

		NSDictionary<NSString, NSObject> Parameters { [Export ("parameters")] get; }
	}

	// @protocol MarketingCloudSDKLocationDelegate <NSObject>
	[Protocol (Name = "MarketingCloudSDKLocationDelegate", WrapperType = typeof (MarketingCloudSDKLocationDelegateWrapper))]
	public interface IMarketingCloudSDKLocationDelegate : INativeObject, IDisposable {
		[Export ("quaneno_shouldShowLocationMessage:forRegion:")]
		bool ShouldShowLocationMessageForRegion (NSDictionary message, NSDictionary region);
	}

	// @protocol MarketingCloudSDKURLHandlingDelegate <NSObject>
	[Protocol (Name = "MarketingCloudSDKURLHandlingDelegate", WrapperType = typeof (MarketingCloudSDKURLHandlingDelegateWrapper))]
	public interface IMarketingCloudSDKURLHandlingDelegate : INativeObject, IDisposable {
		[Export ("quaneno_handleURL:type:")]
		void HandleURL (NSUrl url, string type);
	}

	// @protocol MarketingCloudSDKEventDelegate <NSObject> (outputMessaging.cs): model class; all
	// members optional, overridden by a managed subclass.
	[Protocol]
	[Register ("ApiDefinitions__MarketingCloudSDK_MarketingCloudSDKEventDelegate", false)]
	[Model]
	public class MarketingCloudSDKEventDelegate : NSObject {
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("init")]
		public MarketingCloudSDKEventDelegate () : base (NSObjectFlag.Empty)
		{
			IsDirectBinding = false;
			InitializeHandle (global::ApiDefinitions.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("init")), "init");
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected MarketingCloudSDKEventDelegate (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = false;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal MarketingCloudSDKEventDelegate (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = false;
		}

		[Export ("quaneno_didCloseInAppMessage:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void DidCloseInAppMessage (NSDictionary message)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("quaneno_didShowInAppMessage:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void DidShowInAppMessage (NSDictionary message)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("quaneno_shouldShowInAppMessage:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual bool ShouldShowInAppMessage (NSDictionary message)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}
	}

	// @interface MarketingCloudSDKInboxMessagesDataSource : NSObject <MelleVexInboxMessagesDataSource,
	// UITableViewDataSource> (outputMessaging.cs): the inbox table's data source the SDK makes.
	[Register ("MarketingCloudSDKInboxMessagesDataSource", true)]
	public class MarketingCloudSDKInboxMessagesDataSource : NSObject, IMelleVexInboxMessagesDataSource {
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("MarketingCloudSDKInboxMessagesDataSource");

		public override NativeHandle ClassHandle => class_ptr;

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected MarketingCloudSDKInboxMessagesDataSource (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == typeof (MarketingCloudSDKInboxMessagesDataSource).Assembly;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal MarketingCloudSDKInboxMessagesDataSource (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == typeof (MarketingCloudSDKInboxMessagesDataSource).Assembly;
		}

		[Export ("initWithMarketingCloudSDK:tableView:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public MarketingCloudSDKInboxMessagesDataSource (MobilePushSDK sdk, UITableView tableView) : base (NSObjectFlag.Empty)
		{
			var __sdk = sdk.GetNonNullHandle (nameof (sdk));
			var __tableView = tableView.GetNonNullHandle (nameof (tableView));
			IsDirectBinding = GetType ().Assembly == typeof (MarketingCloudSDKInboxMessagesDataSource).Assembly;
			if (IsDirectBinding)
				InitializeHandle (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSend_NativeHandle_NativeHandle (this.Handle, Selector.GetHandle ("initWithMarketingCloudSDK:tableView:"), __sdk, __tableView), "initWithMarketingCloudSDK:tableView:");
			else
				InitializeHandle (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper_NativeHandle_NativeHandle (this.SuperHandle, Selector.GetHandle ("initWithMarketingCloudSDK:tableView:"), __sdk, __tableView), "initWithMarketingCloudSDK:tableView:");
		}
	}
}
