/*
 * Wraps a native class that acts as the delegate for the inbox-messages and table-view protocols,
 * and exposes it as a managed NSObject subclass. Each constructor either creates a new native
 * instance by sending an init selector or wraps a handle that already exists. The constructors
 * first set IsDirectBinding, which decides whether init is sent to the object itself or to its
 * native superclass. The designated constructor ties the delegate to an SDK instance, a table view
 * and a data source, and all three must be non-null.
 */
using System.ComponentModel;

using Foundation;
using ObjCRuntime;
using MELLEVEX;
using UIKit;

namespace MarketingCloudSDK {
	// @interface MarketingCloudSDKInboxMessagesDelegate : NSObject <MelleVexInboxMessagesDelegate, UITableViewDelegate>
	[Register ("MarketingCloudSDKInboxMessagesDelegate", true)]
	public class MarketingCloudSDKInboxMessagesDelegate : NSObject, IMelleVexInboxMessagesDelegate, IUITableViewDelegate {
		/// <summary>
		/// The native class is looked up by its registered name once, when the type is first used.
		/// ClassHandle returns it so the runtime allocates instances of this native class rather
		/// than of NSObject.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("MarketingCloudSDKInboxMessagesDelegate");

		public override NativeHandle ClassHandle {
			get { return class_ptr; }
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("init")]
		public MarketingCloudSDKInboxMessagesDelegate () : base (NSObjectFlag.Empty)
		{
			// This is true only when the runtime type is declared in the binding assembly itself.
			// A managed subclass from another assembly gets false.
			IsDirectBinding = GetType ().Assembly == ApiDefinitions.Messaging.this_assembly;
			if (IsDirectBinding) {
				InitializeHandle (ApiDefinitions.Messaging.IntPtr_objc_msgSend (Handle, Selector.GetHandle ("init")), "init");
			} else {
				// For a managed subclass, init goes to the superclass implementation. An exported
				// init override on the subclass therefore is not re-entered while the object is
				// being built.
				InitializeHandle (ApiDefinitions.Messaging.IntPtr_objc_msgSendSuper (SuperHandle, Selector.GetHandle ("init")), "init");
			}
		}

		/// <summary>
		/// No native object is created here. A subclass that calls this must call InitializeHandle
		/// itself.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected MarketingCloudSDKInboxMessagesDelegate (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinitions.Messaging.this_assembly;
		}

		/// <summary>
		/// Wraps a native object that already exists, and sends no init selector.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal MarketingCloudSDKInboxMessagesDelegate (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinitions.Messaging.this_assembly;
		}

		// -(instancetype _Nonnull)initWithMarketingCloudSDK:(MobilePushSDK * _Nonnull)sdk tableView:(UITableView * _Nonnull)tableView dataSource:(MarketingCloudSDKInboxMessagesDataSource * _Nonnull)dataSource __attribute__((objc_designated_initializer));
		[Export ("initWithMarketingCloudSDK:tableView:dataSource:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public MarketingCloudSDKInboxMessagesDelegate (MobilePushSDK sdk, UITableView tableView, MarketingCloudSDKInboxMessagesDataSource dataSource) : base (NSObjectFlag.Empty)
		{
			// All three arguments are checked before any native call, in the order sdk, tableView,
			// dataSource. The first null one throws with its own parameter name.
			var __obj_sdk = sdk.GetNonNullHandle (nameof (sdk));
			var __obj_tableView = tableView.GetNonNullHandle (nameof (tableView));
			var __obj_dataSource = dataSource.GetNonNullHandle (nameof (dataSource));
			IsDirectBinding = GetType ().Assembly == ApiDefinitions.Messaging.this_assembly;
			if (IsDirectBinding) {
				// The three handles are passed in the same order as the selector's labels.
				InitializeHandle (ApiDefinitions.Messaging.NativeHandle_objc_msgSend_NativeHandle_NativeHandle_NativeHandle (Handle, Selector.GetHandle ("initWithMarketingCloudSDK:tableView:dataSource:"), __obj_sdk, __obj_tableView, __obj_dataSource), "initWithMarketingCloudSDK:tableView:dataSource:");
			} else {
				InitializeHandle (ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper_NativeHandle_NativeHandle_NativeHandle (SuperHandle, Selector.GetHandle ("initWithMarketingCloudSDK:tableView:dataSource:"), __obj_sdk, __obj_tableView, __obj_dataSource), "initWithMarketingCloudSDK:tableView:dataSource:");
			}
		}
	}
}
