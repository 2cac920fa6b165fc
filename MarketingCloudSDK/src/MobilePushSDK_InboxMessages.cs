/*
 * Exposes the native message operations of a MobilePushSDK instance as C# extension methods, and
 * each method sends one Objective-C message to the instance's handle and converts the reply. The
 * list methods (AllMessages, UnreadMessages, ReadMessages and DeletedMessages) return arrays of
 * NSDictionary objects. Those same dictionaries are what the dictionary overloads of
 * MarkMessageRead and MarkMessageDeleted take, so a caller usually fetches a list and passes an
 * element back. Each mark and refresh call turns the native BOOL byte into a C# bool by testing it
 * against zero. InboxMessagesTableViewDelegate takes a data source of the type
 * InboxMessagesTableViewDataSource returns, so the data source has to be obtained first.
 */
using UIKit;
using ObjCRuntime;
using CoreFoundation;
using Foundation;
using MarketingCloudSDK;

#nullable enable

namespace MarketingCloudSDK {
	/// <summary>
	/// Every method here is an extension on MobilePushSDK, so This is the receiving instance and
	/// This.Handle is the native object the selector is sent to.
	/// </summary>
	public static class MobilePushSDK_InboxMessages {
		[Export ("quaneno_getAllMessages")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static global::Foundation.NSDictionary<global::Foundation.NSString, global::Foundation.NSObject>[] AllMessages (this MobilePushSDK This)
		{
			// The native call returns an NSArray handle, and CFArray.ArrayFromHandle wraps each
			// element as an NSDictionary keyed by NSString, which gives the managed array that
			// callers can pass back element by element.
			return CFArray.ArrayFromHandle<global::Foundation.NSDictionary<global::Foundation.NSString, global::Foundation.NSObject>> (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSend (This.Handle, Selector.GetHandle ("quaneno_getAllMessages")));
		}

		[Export ("quaneno_getDeletedMessages")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static global::Foundation.NSDictionary<global::Foundation.NSString, global::Foundation.NSObject>[] DeletedMessages (this MobilePushSDK This)
		{
			return CFArray.ArrayFromHandle<global::Foundation.NSDictionary<global::Foundation.NSString, global::Foundation.NSObject>> (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSend (This.Handle, Selector.GetHandle ("quaneno_getDeletedMessages")));
		}

		[Export ("quaneno_inboxMessagesTableViewDataSourceForTableView:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static MarketingCloudSDKInboxMessagesDataSource? InboxMessagesTableViewDataSource (this MobilePushSDK This, global::UIKit.UITableView tableView)
		{
			// GetNonNullHandle throws ArgumentNullException for a null table view before anything
			// reaches the native side.
			var tableView__handle__ = tableView.GetNonNullHandle (nameof (tableView));
			// Runtime.GetNSObject returns the managed wrapper for the native object that comes
			// back, and the nullable return type covers a nil reply.
			return Runtime.GetNSObject<MarketingCloudSDKInboxMessagesDataSource> (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSend_NativeHandle (This.Handle, Selector.GetHandle ("quaneno_inboxMessagesTableViewDataSourceForTableView:"), tableView__handle__));
		}

		[Export ("quaneno_inboxMessagesTableViewDelegateForTableView:dataSource:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static MarketingCloudSDKInboxMessagesDelegate? InboxMessagesTableViewDelegate (this MobilePushSDK This, global::UIKit.UITableView tableView, MarketingCloudSDKInboxMessagesDataSource dataSource)
		{
			var tableView__handle__ = tableView.GetNonNullHandle (nameof (tableView));
			// The arguments are checked in order, table view first, so a null table view is the
			// error reported when both are missing.
			var dataSource__handle__ = dataSource.GetNonNullHandle (nameof (dataSource));
			return Runtime.GetNSObject<MarketingCloudSDKInboxMessagesDelegate> (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSend_NativeHandle_NativeHandle (This.Handle, Selector.GetHandle ("quaneno_inboxMessagesTableViewDelegateForTableView:dataSource:"), tableView__handle__, dataSource__handle__));
		}

		[Export ("quaneno_markAllMessagesDeleted")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static bool MarkAllMessagesDeleted (this MobilePushSDK This)
		{
			// The native BOOL arrives as a byte, so any non-zero value maps to true.
			return global::ApiDefinitions.Messaging.bool_objc_msgSend (This.Handle, Selector.GetHandle ("quaneno_markAllMessagesDeleted")) != 0;
		}

		[Export ("quaneno_markAllMessagesRead")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static bool MarkAllMessagesRead (this MobilePushSDK This)
		{
			return global::ApiDefinitions.Messaging.bool_objc_msgSend (This.Handle, Selector.GetHandle ("quaneno_markAllMessagesRead")) != 0;
		}

		[Export ("quaneno_markMessageDeleted:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static bool MarkMessageDeleted (this MobilePushSDK This, global::Foundation.NSDictionary<global::Foundation.NSString, global::Foundation.NSObject> messageDictionary)
		{
			var messageDictionary__handle__ = messageDictionary.GetNonNullHandle (nameof (messageDictionary));
			// The dictionary is passed by its existing handle with no conversion, and a null
			// dictionary throws before the message is sent.
			return global::ApiDefinitions.Messaging.bool_objc_msgSend_NativeHandle (This.Handle, Selector.GetHandle ("quaneno_markMessageDeleted:"), messageDictionary__handle__) != 0;
		}

		[Export ("quaneno_markMessageWithIdDeleted:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static bool MarkMessageDeleted (this MobilePushSDK This, string messageId)
		{
			// This overload checks the string itself, unlike the dictionary overload, because the
			// string is converted with CFString.CreateNative rather than read from an existing
			// object's handle.
			if (messageId is null)
				ObjCRuntime.ThrowHelper.ThrowArgumentNullException (nameof (messageId));
			// CreateNative makes a native string that this method owns, and the result is kept in
			// a local so the string can be released after the call and before returning.
			var messageId__handle__ = CFString.CreateNative (messageId);
			var bool__overload____objc_msgSend_IntPtr = global::ApiDefinitions.Messaging.bool_objc_msgSend_NativeHandle (This.Handle, Selector.GetHandle ("quaneno_markMessageWithIdDeleted:"), messageId__handle__);
			CFString.ReleaseNative (messageId__handle__);
			return bool__overload____objc_msgSend_IntPtr != 0;
		}

		[Export ("quaneno_markMessageRead:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static bool MarkMessageRead (this MobilePushSDK This, global::Foundation.NSDictionary<global::Foundation.NSString, global::Foundation.NSObject> messageDictionary)
		{
			var messageDictionary__handle__ = messageDictionary.GetNonNullHandle (nameof (messageDictionary));
			return global::ApiDefinitions.Messaging.bool_objc_msgSend_NativeHandle (This.Handle, Selector.GetHandle ("quaneno_markMessageRead:"), messageDictionary__handle__) != 0;
		}

		[Export ("quaneno_markMessageWithIdRead:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static bool MarkMessageRead (this MobilePushSDK This, string messageId)
		{
			// Uses the same null check, conversion and release order as the string overload of
			// MarkMessageDeleted, but sends the read selector.
			if (messageId is null)
				ObjCRuntime.ThrowHelper.ThrowArgumentNullException (nameof (messageId));
			var messageId__handle__ = CFString.CreateNative (messageId);
			var bool__overload____objc_msgSend_IntPtr = global::ApiDefinitions.Messaging.bool_objc_msgSend_NativeHandle (This.Handle, Selector.GetHandle ("quaneno_markMessageWithIdRead:"), messageId__handle__);
			CFString.ReleaseNative (messageId__handle__);
			return bool__overload____objc_msgSend_IntPtr != 0;
		}

		[Export ("quaneno_getReadMessages")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static global::Foundation.NSDictionary<global::Foundation.NSString, global::Foundation.NSObject>[] ReadMessages (this MobilePushSDK This)
		{
			return CFArray.ArrayFromHandle<global::Foundation.NSDictionary<global::Foundation.NSString, global::Foundation.NSObject>> (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSend (This.Handle, Selector.GetHandle ("quaneno_getReadMessages")));
		}

		[Export ("quaneno_refreshMessages")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static bool RefreshMessages (this MobilePushSDK This)
		{
			// Only the converted native BOOL is returned here, and the message lists are read
			// separately through the list methods.
			return global::ApiDefinitions.Messaging.bool_objc_msgSend (This.Handle, Selector.GetHandle ("quaneno_refreshMessages")) != 0;
		}

		[Export ("quaneno_getUnreadMessages")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static global::Foundation.NSDictionary<global::Foundation.NSString, global::Foundation.NSObject>[] UnreadMessages (this MobilePushSDK This)
		{
			return CFArray.ArrayFromHandle<global::Foundation.NSDictionary<global::Foundation.NSString, global::Foundation.NSObject>> (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSend (This.Handle, Selector.GetHandle ("quaneno_getUnreadMessages")));
		}

		/// <summary>
		/// Holds the handle of the native MobilePushSDK class, which is looked up once when this
		/// static class is initialised.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("MobilePushSDK");
	}
}
