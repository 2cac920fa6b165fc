using System;

using Foundation;
using ObjCRuntime;
using UIKit;
using UserNotifications;
using CoreLocation;

namespace MELLEVEX {
	// @protocol PushInterface (ApiDefinition.cs): the push module's interface. PushInterfaceWrapper
	// wraps a native object conforming to it; its members are the ones the wrapper binds.
	[Protocol (Name = "_TtP7MELLEVEX13PushInterface_", WrapperType = typeof (PushInterfaceWrapper))]
	public interface IPushInterface : INativeObject, IDisposable {
		[Export ("tearDown")]
		void TearDown ();

		[Export ("addTag:")]
		bool AddTag (string tag);

		[Export ("addTags:")]
		NSSet<NSString> AddTags (string [] tags);

		[Export ("removeTag:")]
		bool RemoveTag (string tag);

		[Export ("setDeviceToken:")]
		void SetDeviceToken (NSData deviceToken);

		[Export ("setDebugLoggingEnabled:")]
		void SetDebugLoggingEnabled (bool enabled);

		[Export ("refreshWithFetchCompletionHandler:")]
		bool Refresh (Action<UIBackgroundFetchResult> completionHandler);

		[Export ("setRegistrationCallback:")]
		void SetRegistrationCallback (Action<NSDictionary> registrationCallback);

		[Export ("unsetRegistrationCallback")]
		void UnsetRegistrationCallback ();

		[Export ("setSignedString:")]
		bool SetSignedString (string signedString);

		[Export ("setEventDelegate:")]
		void SetEventDelegate (IMelleVexInAppMessageEventDelegate @delegate);

		[Export ("messageIdForMessage:")]
		string MessageIdForMessage (NSDictionary<NSString, NSObject> forMessage);

		[Export ("showInAppMessageWithMessageId:")]
		void ShowInAppMessage (string messageId);

		[Export ("setInAppMessageWithFontName:")]
		bool SetInAppMessage (string fontName);

		[Export ("getAllMessages")]
		NSDictionary<NSString, NSObject> [] AllMessages();

		[Export ("getUnreadMessages")]
		NSDictionary<NSString, NSObject> [] UnreadMessages();

		[Export ("getReadMessages")]
		NSDictionary<NSString, NSObject> [] ReadMessages();

		[Export ("getDeletedMessages")]
		NSDictionary<NSString, NSObject> [] DeletedMessages();

		[Export ("markMessageRead:")]
		bool MarkMessageRead (NSDictionary<NSString, NSObject> messageDictionary);

		[Export ("markMessageDeleted:")]
		bool MarkMessageDeleted (NSDictionary<NSString, NSObject> messageDictionary);

		[Export ("markMessageWithIdReadWithMessageId:")]
		bool MarkMessageRead (string messageId);

		[Export ("markMessageWithIdDeletedWithMessageId:")]
		bool MarkMessageDeleted (string messageId);

		[Export ("markAllMessagesRead")]
		bool MarkAllMessagesRead ();

		[Export ("markAllMessagesDeleted")]
		bool MarkAllMessagesDeleted ();

		[Export ("refreshMessages")]
		bool RefreshMessages ();

		[Export ("inboxMessagesTableViewDataSourceForTableView:")]
		IMelleVexInboxMessagesDataSource InboxMessagesTableViewDataSource (UITableView tableView);

		[Export ("inboxMessagesTableViewDelegateForTableView:dataSource:")]
		IMelleVexInboxMessagesDelegate InboxMessagesTableViewDelegate (UITableView tableView, IMelleVexInboxMessagesDataSource dataSource);

		[Export ("setPiIdentifier:")]
		bool SetPiIdentifier (string identifier);

		[Export ("trackMessageOpened:")]
		void TrackMessageOpened (NSDictionary<NSString, NSObject> inboxMessage);

		[Export ("trackPageViewWithUrl:title:item:search:")]
		void TrackPageView (string url, string title, string item, string search);

		[Export ("trackCartContents:")]
		void TrackCartContents (NSDictionary cartDictionary);

		[Export ("trackCartConversion:")]
		void TrackCartConversion (NSDictionary orderDictionary);

		[Export ("cartItemDictionaryWithPrice:quantity:item:uniqueId:")]
		NSDictionary CartItemDictionary (NSNumber price, NSNumber quantity, string item, string uniqueId);

		[Export ("cartDictionaryWithCartItem:")]
		NSDictionary CartDictionary (NSObject[] cartItem);

		[Export ("orderDictionaryWithOrderNumber:shipping:discount:cart:")]
		NSDictionary OrderDictionary (string orderNumber, NSNumber shipping, NSNumber discount, NSDictionary cart);

		[Export ("setLocationDelegate:")]
		void SetLocationDelegate (IMelleVexLocationDelegate @delegate);

		[Export ("regionFromDictionary:")]
		CLRegion RegionFromDictionary (NSDictionary dictionary);

		[Export ("startWatchingLocation")]
		void StartWatchingLocation ();

		[Export ("stopWatchingLocation")]
		void StopWatchingLocation ();

		[Export ("setURLHandlingDelegate:")]
		void SetURLHandlingDelegate (IMelleVexURLHandlingDelegate @delegate);

		[Export ("resetDataPolicy")]
		bool ResetDataPolicy ();

		[Export ("setAnalyticsEnabled:")]
		void SetAnalyticsEnabled (bool analyticsEnabled);

		[Export ("setPiAnalyticsEnabled:")]
		void SetPiAnalyticsEnabled (bool analyticsEnabled);

		[Export ("setInboxEnabled:")]
		void SetInboxEnabled (bool inboxEnabled);

		IMelleVexModuleIdentity Identity { [Export ("getIdentity")] get; }

		string ContactKey { [Export ("contactKey")] get; }

		NSSet<NSString> Tags { [Export ("tags")] get; }

		NSDictionary Attributes { [Export ("attributes")] get; }

		string DeviceToken { [Export ("deviceToken")] get; }

		string AccessToken { [Export ("accessToken")] get; }

		string DeviceIdentifier { [Export ("deviceIdentifier")] get; }

		UNNotificationRequest NotificationRequest { [Export ("notificationRequest")] get; [Export ("setNotificationRequest:")] set; }

		NSDictionary NotificationUserInfo { [Export ("notificationUserInfo")] get; [Export ("setNotificationUserInfo:")] set; }

		bool PushEnabled { [Export ("pushEnabled")] get; [Export ("setPushEnabled:")] set; }

		string SignedString { [Export ("signedString")] get; }

		nuint AllMessagesCount { [Export ("getAllMessagesCount")] get; }

		nuint UnreadMessagesCount { [Export ("getUnreadMessagesCount")] get; }

		nuint ReadMessagesCount { [Export ("getReadMessagesCount")] get; }

		nuint DeletedMessagesCount { [Export ("getDeletedMessagesCount")] get; }

		string PiIdentifier { [Export ("piIdentifier")] get; }

		bool LocationEnabled { [Export ("locationEnabled")] get; [Export ("setLocationEnabled:")] set; }

		bool WatchingLocation { [Export ("watchingLocation")] get; }

		NSDictionary<NSString, NSString> LastKnownLocation { [Export ("lastKnownLocation")] get; }

		bool IsAnalyticsEnabled { [Export ("isAnalyticsEnabled")] get; }

		bool IsPiAnalyticsEnabled { [Export ("isPiAnalyticsEnabled")] get; }

		bool IsLocationEnabled { [Export ("isLocationEnabled")] get; }

		bool IsInboxEnabled { [Export ("isInboxEnabled")] get; }
	}
}
