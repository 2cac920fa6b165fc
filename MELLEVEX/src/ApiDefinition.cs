using System;

using Foundation;
using UIKit;
using ObjCRuntime;

using UserNotifications;
using CoreLocation;

namespace MELLEVEX
{
	// @interface PushInterface: NSObject
	[Protocol (Name = "_TtP7MELLEVEX13PushInterface_")]
	[BaseType (typeof(NSObject))]
	[Model]
	interface PushInterface
	{
		// @property (readonly, copy, nonatomic) NSDictionary<NSString *, id> * _Nonnull attributes;
		[BindingImpl (BindingImplOptions.Optimizable), Export ("attributes")]
		NSDictionary Attributes { get; }

		// @property (readonly, copy, nonatomic, getter=getIdentity) id<MelleVexModuleIdentity> _Nonnull identity;
		[BindingImpl (BindingImplOptions.Optimizable), Export ("getIdentity")]
		IMelleVexModuleIdentity Identity { get; }

		// @property (readonly, copy, nonatomic, getter=getTags) NSSet<NSString *> * _Nonnull tags;
		[BindingImpl (BindingImplOptions.Optimizable), Export ("tags")]
		NSSet<NSString> Tags { get; }

		// -(BOOL)addTag:(NSString * _Nonnull)tag __attribute__((warn_unused_result));
		[BindingImpl (BindingImplOptions.Optimizable), Export ("addTag:")]
		bool AddTag (string tag);

		// -(NSSet<NSString *> *)addTags:(NSArray<NSString *> * _Nonnull)tags __attribute__((warn_unused_result));
		[BindingImpl (BindingImplOptions.Optimizable), Export ("addTags:")]
		NSSet<NSString> AddTags (string[] tags);

		// -(NSArray<NSDictionary<NSString *, id> *> * _Nonnull)getAllMessages __attribute__((warn_unused_result));
		[BindingImpl (BindingImplOptions.Optimizable), Export ("getAllMessages")]
		NSDictionary<NSString, NSObject>[] AllMessages ();

		// -(NSDictionary * _Nonnull)cartDictionaryWithCartItem:(NSArray<id> * _Nonnull)cartItem __attribute__((warn_unused_result));
		[BindingImpl (BindingImplOptions.Optimizable), Export ("cartDictionaryWithCartItem:")]
		NSDictionary CartDictionary (NSObject[] cartItem);

		// -(NSDictionary * _Nonnull)cartItemDictionaryWithPrice:(NSNumber * _Nonnull)price quantity:(NSNumber * _Nonnull)quantity item:(NSString * _Nonnull)item uniqueId:(NSString * _Nonnull)uniqueId __attribute__((warn_unused_result));
		[BindingImpl (BindingImplOptions.Optimizable), Export ("cartItemDictionaryWithPrice:quantity:item:uniqueId:")]
		NSDictionary CartItemDictionary (NSNumber price, NSNumber quantity, string item, string uniqueId);

		// @property (readonly, copy, nonatomic, getter=getDeviceToken) NSString * _Nonnull deviceToken;
		[BindingImpl (BindingImplOptions.Optimizable), Export ("deviceToken")]
		string DeviceToken { get; }

		// -(NSArray<NSDictionary<NSString *, id> *> * _Nonnull)getDeletedMessages __attribute__((warn_unused_result));
		[BindingImpl (BindingImplOptions.Optimizable), Export ("getDeletedMessages")]
		NSDictionary<NSString, NSObject>[] DeletedMessages ();

		// -(id<MelleVexInboxMessagesDataSource> _Nonnull)inboxMessagesTableViewDataSourceForTableView:(UITableView * _Nonnull)tableView;
		[BindingImpl (BindingImplOptions.Optimizable), Export ("inboxMessagesTableViewDataSourceForTableView:")]
		IMelleVexInboxMessagesDataSource InboxMessagesTableViewDataSource (UITableView tableView);

		// -(id<MelleVexInboxMessagesDelegate> _Nonnull)inboxMessagesTableViewDelegateForTableView:(UITableView * _Nonnull)tableView dataSource:(id<MelleVexInboxMessagesDataSource> _Nonnull)dataSource;
		[BindingImpl (BindingImplOptions.Optimizable), Export ("inboxMessagesTableViewDelegateForTableView:dataSource:")]
		IMelleVexInboxMessagesDelegate InboxMessagesTableViewDelegate (UITableView tableView, IMelleVexInboxMessagesDataSource dataSource);

		// -(BOOL)markAllMessagesDeleted;
		[BindingImpl (BindingImplOptions.Optimizable), Export ("markAllMessagesDeleted")]
		bool MarkAllMessagesDeleted ();

		// -(BOOL)markAllMessagesRead;
		[BindingImpl (BindingImplOptions.Optimizable), Export ("markAllMessagesRead")]
		bool MarkAllMessagesRead ();

		// @property (readonly, copy, nonatomic, getter=getNotificationUserInfo, setter=setNotificationUserInfo:) NSDictionary * _Nullable notificationUserInfo;
		[BindingImpl (BindingImplOptions.Optimizable), Export ("notificationUserInfo")]
		[NullAllowed]
		NSDictionary NotificationUserInfo { get; [NullAllowed] set; }

		// -(BOOL)markMessageDeleted:(NSDictionary<NSString *, id> * _Nonnull)messageDictionary __attribute__((warn_unused_result));
		[BindingImpl (BindingImplOptions.Optimizable), Export ("markMessageDeleted:")]
		bool MarkMessageDeleted (NSDictionary<NSString, NSObject> messageDictionary);

		// -(BOOL)markMessageWithIdDeletedWithMessageId:(NSString * _Nonnull)messageId __attribute__((warn_unused_result));
		[BindingImpl (BindingImplOptions.Optimizable), Export ("markMessageWithIdDeletedWithMessageId:")]
		bool MarkMessageDeleted (string messageId);

		// -(BOOL)markMessageRead:(NSDictionary<NSString *, id> * _Nonnull)messageDictionary __attribute__((warn_unused_result));
		[BindingImpl (BindingImplOptions.Optimizable), Export ("markMessageRead:")]
		bool MarkMessageRead (NSDictionary<NSString, NSObject> messageDictionary);

		// -(BOOL)markMessageWithIdReadWithMessageId:(NSString * _Nonnull)messageId __attribute__((warn_unused_result));
		[BindingImpl (BindingImplOptions.Optimizable), Export ("markMessageWithIdReadWithMessageId:")]
		bool MarkMessageRead (string messageId);

		// -(NSString * _Nonnull)messageIdForMessage:(NSDictionary<NSString *, id> * _Nonnull)forMessage __attribute__((warn_unused_result));
		[BindingImpl (BindingImplOptions.Optimizable), Export ("messageIdForMessage:")]
		string MessageIdForMessage (NSDictionary<NSString, NSObject> forMessage);

		// -(NSDictionary * _Nonnull)orderDictionaryWithOrderNumber:(NSString * _Nonnull)orderNumber shipping:(NSNumber * _Nonnull)shipping discount:(NSNumber * _Nonnull)discount cart:(NSDictionary * _Nonnull)cart __attribute__((warn_unused_result));
		[BindingImpl (BindingImplOptions.Optimizable), Export ("orderDictionaryWithOrderNumber:shipping:discount:cart:")]
		NSDictionary OrderDictionary (string orderNumber, NSNumber shipping, NSNumber discount, NSDictionary cart);

		// @property (readonly, copy, nonatomic, getter=getLastKnownLocation) NSDictionary<NSString *, NSString *> * _Nullable lastKnownLocation;
		[BindingImpl (BindingImplOptions.Optimizable), Export ("lastKnownLocation")]
		[NullAllowed]
		NSDictionary<NSString, NSString> LastKnownLocation { get; }

		// -(NSArray<NSDictionary<NSString *, id> *> * _Nonnull)getReadMessages __attribute__((warn_unused_result));
		[BindingImpl (BindingImplOptions.Optimizable), Export ("getReadMessages")]
		NSDictionary<NSString, NSObject>[] ReadMessages ();

		// -(BOOL)refreshWithFetchCompletionHandler:(void (^ _Nonnull)(UIBackgroundFetchResult))completionHandler __attribute__((warn_unused_result));
		[BindingImpl (BindingImplOptions.Optimizable), Export ("refreshWithFetchCompletionHandler:")]
		bool Refresh (Action<UIBackgroundFetchResult> completionHandler);

		// -(BOOL)refreshMessages __attribute__((warn_unused_result));
		[BindingImpl (BindingImplOptions.Optimizable), Export ("refreshMessages")]
		bool RefreshMessages ();

		// -(CLRegion * _Nullable)regionFromDictionary:(NSDictionary * _Nonnull)dictionary __attribute__((warn_unused_result));
		[BindingImpl (BindingImplOptions.Optimizable), Export ("regionFromDictionary:")]
		[return: NullAllowed]
		CLRegion RegionFromDictionary (NSDictionary dictionary);

		// @property (readonly, copy, nonatomic, getter=getRequestWithNotification, setter=setNotificationRequest:) UNNotificationRequest * _Nullable notificationRequest;
		[BindingImpl (BindingImplOptions.Optimizable), Export ("notificationRequest")]
		[NullAllowed]
		UNNotificationRequest NotificationRequest { get; [NullAllowed] set; }

		// -(BOOL)removeTag:(NSString * _Nonnull)tag __attribute__((warn_unused_result));
		[BindingImpl (BindingImplOptions.Optimizable), Export ("removeTag:")]
		bool RemoveTag (string tag);

		// -(BOOL)resetDataPolicy __attribute__((warn_unused_result));
		[BindingImpl (BindingImplOptions.Optimizable), Export ("resetDataPolicy")]
		bool ResetDataPolicy ();

		// -(void)setAnalyticsEnabled:(BOOL)analyticsEnabled;
		[BindingImpl (BindingImplOptions.Optimizable), Export ("setAnalyticsEnabled:")]
		void SetAnalyticsEnabled (bool analyticsEnabled);

		// @property (readonly, nonatomic) BOOL isAnalyticsEnabled;
		[BindingImpl (BindingImplOptions.Optimizable), Export ("isAnalyticsEnabled")]
		bool IsAnalyticsEnabled { get; }

		// -(void)setDebugLoggingEnabled:(BOOL)enabled;
		[BindingImpl (BindingImplOptions.Optimizable), Export ("setDebugLoggingEnabled:")]
		void SetDebugLoggingEnabled (bool enabled);

		// -(void)setDeviceToken:(NSData * _Nonnull)deviceToken;
		[BindingImpl (BindingImplOptions.Optimizable), Export ("setDeviceToken:")]
		void SetDeviceToken (NSData deviceToken);

		// @property (readonly, copy, nonatomic) NSString * _Nonnull deviceIdentifier;
		[BindingImpl (BindingImplOptions.Optimizable), Export ("deviceIdentifier")]
		string DeviceIdentifier { get; }

		// -(void)setEventDelegate:(id<MelleVexInAppMessageEventDelegate> _Nullable)delegate;
		[BindingImpl (BindingImplOptions.Optimizable), Export ("setEventDelegate:")]
		void SetEventDelegate ([NullAllowed] IMelleVexInAppMessageEventDelegate @delegate);

		// -(BOOL)setInAppMessageWithFontName:(NSString * _Nonnull)fontName __attribute__((warn_unused_result));
		[BindingImpl (BindingImplOptions.Optimizable), Export ("setInAppMessageWithFontName:")]
		bool SetInAppMessage (string fontName);

		// -(void)setInboxEnabled:(BOOL)inboxEnabled;
		[BindingImpl (BindingImplOptions.Optimizable), Export ("setInboxEnabled:")]
		void SetInboxEnabled (bool inboxEnabled);

		// @property (readonly, nonatomic) BOOL isInboxEnabled;
		[BindingImpl (BindingImplOptions.Optimizable), Export ("isInboxEnabled")]
		bool IsInboxEnabled { get; }

		// @property (copy, nonatomic, setter=setPushEnabled:, getter=isPushEnabled) BOOL pushEnabled;
		[BindingImpl (BindingImplOptions.Optimizable), Export ("pushEnabled")]
		bool PushEnabled { get; [Export ("setPushEnabled:")] set; }

		// @property (copy, nonatomic, getter=getLocationEnabled, setter=setLocationEnabled:) BOOL locationEnabled;
		[BindingImpl (BindingImplOptions.Optimizable), Export ("locationEnabled")]
		bool LocationEnabled { get; [Export ("setLocationEnabled:")] set; }

		// -(void)setLocationDelegate:(id<MelleVexLocationDelegate> _Nullable)delegate;
		[BindingImpl (BindingImplOptions.Optimizable), Export ("setLocationDelegate:")]
		void SetLocationDelegate ([NullAllowed] IMelleVexLocationDelegate @delegate);

		// @property (readonly, nonatomic, getter=isLocationEnabled) BOOL isLocationEnabled;
		[BindingImpl (BindingImplOptions.Optimizable), Export ("isLocationEnabled")]
		bool IsLocationEnabled { get; }

		// -(void)setPiAnalyticsEnabled:(BOOL)analyticsEnabled;
		[BindingImpl (BindingImplOptions.Optimizable), Export ("setPiAnalyticsEnabled:")]
		void SetPiAnalyticsEnabled (bool analyticsEnabled);

		// @property (readonly, nonatomic) BOOL isPiAnalyticsEnabled;
		[BindingImpl (BindingImplOptions.Optimizable), Export ("isPiAnalyticsEnabled")]
		bool IsPiAnalyticsEnabled { get; }

		// -(BOOL)setPiIdentifier:(NSString * _Nonnull)identifier __attribute__((warn_unused_result));
		[BindingImpl (BindingImplOptions.Optimizable), Export ("setPiIdentifier:")]
		bool SetPiIdentifier (string identifier);

		// @property (readonly, copy, nonatomic) NSString * _Nonnull piIdentifier;
		[BindingImpl (BindingImplOptions.Optimizable), Export ("piIdentifier")]
		string PiIdentifier { get; }

		// -(void)setRegistrationCallback:(void (^ _Nullable)(NSDictionary * _Nonnull))registrationCallback;
		[BindingImpl (BindingImplOptions.Optimizable), Export ("setRegistrationCallback:")]
		void SetRegistrationCallback ([NullAllowed] Action<NSDictionary> registrationCallback);

		// -(BOOL)setSignedString:(NSString * _Nonnull)signedString __attribute__((warn_unused_result));
		[BindingImpl (BindingImplOptions.Optimizable), Export ("setSignedString:")]
		bool SetSignedString (string signedString);

		// @property (readonly, copy, nonatomic) NSString * _Nonnull signedString;
		[BindingImpl (BindingImplOptions.Optimizable), Export ("signedString")]
		string SignedString { get; }

		// -(void)setURLHandlingDelegate:(id<MelleVexURLHandlingDelegate> _Nullable)delegate;
		[BindingImpl (BindingImplOptions.Optimizable), Export ("setURLHandlingDelegate:")]
		void SetURLHandlingDelegate ([NullAllowed] IMelleVexURLHandlingDelegate @delegate);

		// -(void)showInAppMessageWithMessageId:(NSString * _Nonnull)messageId;
		[BindingImpl (BindingImplOptions.Optimizable), Export ("showInAppMessageWithMessageId:")]
		void ShowInAppMessage (string messageId);

		// -(void)startWatchingLocation;
		[BindingImpl (BindingImplOptions.Optimizable), Export ("startWatchingLocation")]
		void StartWatchingLocation ();

		// -(void)stopWatchingLocation;
		[BindingImpl (BindingImplOptions.Optimizable), Export ("stopWatchingLocation")]
		void StopWatchingLocation ();

		// -(void)tearDown;
		[BindingImpl (BindingImplOptions.Optimizable), Export ("tearDown")]
		void TearDown ();

		// @property (readonly, copy, nonatomic) NSString * _Nullable accessToken;
		[NullAllowed, BindingImpl (BindingImplOptions.Optimizable), Export ("accessToken")]
		string AccessToken { get; }

		// -(void)trackCartContents:(NSDictionary * _Nonnull)cartDictionary;
		[BindingImpl (BindingImplOptions.Optimizable), Export ("trackCartContents:")]
		void TrackCartContents (NSDictionary cartDictionary);

		// -(void)trackCartConversion:(NSDictionary * _Nonnull)orderDictionary;
		[BindingImpl (BindingImplOptions.Optimizable), Export ("trackCartConversion:")]
		void TrackCartConversion (NSDictionary orderDictionary);

		// -(void)trackMessageOpened:(NSDictionary<NSString *, id> * _Nonnull)inboxMessage;
		[BindingImpl (BindingImplOptions.Optimizable), Export ("trackMessageOpened:")]
		void TrackMessageOpened (NSDictionary<NSString, NSObject> inboxMessage);

		// @property (readonly, copy, nonatomic) NSString * _Nonnull contactKey;
		[BindingImpl (BindingImplOptions.Optimizable), Export ("contactKey")]
		string ContactKey { get; }

		// -(void)trackPageViewWithUrl:(NSString * _Nullable)url title:(NSString * _Nullable)title item:(NSString * _Nullable)item search:(NSString * _Nullable)search;
		[BindingImpl (BindingImplOptions.Optimizable), Export ("trackPageViewWithUrl:title:item:search:")]
		void TrackPageView ([NullAllowed] string url, [NullAllowed] string title, [NullAllowed] string item, [NullAllowed] string search);

		// -(void)unsetRegistrationCallback;
		[BindingImpl (BindingImplOptions.Optimizable), Export ("unsetRegistrationCallback")]
		void UnsetRegistrationCallback ();

		// -(NSArray<NSDictionary<NSString *, id> *> * _Nonnull)getUnreadMessages __attribute__((warn_unused_result));
		[BindingImpl (BindingImplOptions.Optimizable), Export ("getUnreadMessages")]
		NSDictionary<NSString, NSObject>[] UnreadMessages ();

		// @property (readonly, nonatomic, getter=getIsWatchingLocation) BOOL watchingLocation;
		[BindingImpl (BindingImplOptions.Optimizable), Export ("watchingLocation")]
		bool WatchingLocation { get; }

		// @property (readonly, nonatomic, getter=getAllMessagesCount) NSUInteger allMessagesCount;
		[BindingImpl (BindingImplOptions.Optimizable), Export ("getAllMessagesCount")]
		nuint AllMessagesCount { get; }

		// @property (readonly, nonatomic, getter=getDeletedMessagesCount) NSUInteger deletedMessagesCount;
		[BindingImpl (BindingImplOptions.Optimizable), Export ("getDeletedMessagesCount")]
		nuint DeletedMessagesCount { get; }

		// @property (readonly, nonatomic, getter=getReadMessagesCount) NSUInteger readMessagesCount;
		[BindingImpl (BindingImplOptions.Optimizable), Export ("getReadMessagesCount")]
		nuint ReadMessagesCount { get; }

		// @property (readonly, nonatomic, getter=getUnreadMessagesCount) NSUInteger unreadMessagesCount;
		[BindingImpl (BindingImplOptions.Optimizable), Export ("getUnreadMessagesCount")]
		nuint UnreadMessagesCount { get; }
	}
}
