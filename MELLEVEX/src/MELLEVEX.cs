using System;
using ObjCRuntime;
using Foundation;
using UIKit;
using UserNotifications;
using CoreLocation;
using CoreFoundation;
using CoreGraphics;
using CoreImage;
using SceneKit;

namespace MELLEVEX
{
	// @protocol MelleVexAuthenticator
	[BaseType (typeof(NSObject))]
	[Protocol (Name = "ObjCSdkAuthenticator")]
	[Model]
	interface MelleVexAuthenticator
	{
		// -(MelleVexAuthHeader * _Nonnull)cachedTokenHeader __attribute__((objc_returns_inner_pointer));
		[Abstract]
		[Export ("getCachedTokenHeader")]
		MelleVexAuthHeader CachedTokenHeader { get; }

		// @optional -(void)deleteCachedToken;
		[Export ("deleteCachedToken")]
		void DeleteCachedToken ();

		// @optional -(MelleVexAuthHeader * _Nullable)refreshAuthTokenHeader;
		[Export ("refreshAuthTokenHeader")]
		[return: NullAllowed]
		MelleVexAuthHeader RefreshAuthTokenHeader ();

		// @required -(id<NSLocking> _Nonnull)lock __attribute__((objc_returns_inner_pointer));
		[Abstract]
		[Export ("lock", ArgumentSemantic.Strong)]
		NSLock Lock { get; }
	}

	// @interface MelleVexAuthHeader : NSObject
	[BaseType (typeof(NSObject))]
	[DisableDefaultCtor]
	interface MelleVexAuthHeader
	{
		// -(instancetype _Nonnull)initWithKey:(NSString * _Nonnull)key value:(NSString * _Nonnull)value __attribute__((objc_designated_initializer));
		[Export ("initWithKey:value:")]
		[DesignatedInitializer]
		NativeHandle Constructor (string key, string value);

		// @property (readonly, copy, nonatomic) NSString * _Nonnull key __attribute__((objc_returns_inner_pointer));
		[Export ("key")]
		string Key { get; }

		// @property (readonly, copy, nonatomic) NSString * _Nonnull value __attribute__((objc_returns_inner_pointer));
		[Export ("value")]
		string Value { get; }
	}

	// @interface MelleVexBehavior : NSObject
	[BaseType (typeof(NSObject))]
	[DisableDefaultCtor]
	interface MelleVexBehavior
	{
	}

	// @interface MelleVexBehaviorManager : NSObject
	[BaseType (typeof(NSObject))]
	[DisableDefaultCtor]
	interface MelleVexBehaviorManager
	{
	}

	// @protocol MelleVexBehaviorObserver <NSObject>
	[Protocol (Name = "ObjCSdkBehaviorObserver")]
	interface MelleVexBehaviorObserver
	{
		// @required -(void)onBehaviorWithBehavior:(MelleVexBehavior * _Nonnull)behavior;
		[Abstract]
		[Export ("onBehaviorWithBehavior:")]
		void OnBehavior (MelleVexBehavior behavior);

		// @required -(NSSet<NSNumber *> * _Nonnull)behaviorTypesToObserve;
		[Abstract]
		[Export ("behaviorTypesToObserve", ArgumentSemantic.Copy)]
		NSSet<NSNumber> BehaviorTypesToObserve { get; }
	}

	// @interface MelleVexCancelOrderEvent : MelleVexOrderEvent
	[BaseType (typeof(MelleVexOrderEvent))]
	interface MelleVexCancelOrderEvent
	{
		// -(instancetype _Nonnull)initWithOrder:(MelleVexOrder * _Nonnull)order __attribute__((objc_designated_initializer));
		[Export ("initWithOrder:")]
		[DesignatedInitializer]
		NativeHandle Constructor (MelleVexOrder order);
	}

	// @interface MelleVexCartEvent : MelleVexEngagementEvent
	[BaseType (typeof (MelleVexEngagementEvent))]
	interface MelleVexCartEvent
	{
		// @property (readonly, nonatomic) MelleVexLineItem * _Nonnull lineItems __attribute__((objc_returns_inner_pointer));
		[Export ("lineItems", ArgumentSemantic.Copy)]
		MelleVexLineItem[] LineItems { get; }
	}

	// @interface MelleVexCatalogObject : NSObject
	[BaseType (typeof(NSObject))]
	[DisableDefaultCtor]
	interface MelleVexCatalogObject
	{
		// -(instancetype _Nonnull)initWithType:(NSString * _Nonnull)type id:(NSString * _Nonnull)id attributes:(NSDictionary<NSString *,id> * _Nonnull)attributes relatedCatalogObjects:(NSDictionary<NSString *,NSArray<NSString *> *> * _Nonnull)relatedCatalogObjects __attribute__((objc_designated_initializer));
		[Export ("initWithType:id:attributes:relatedCatalogObjects:")]
		[DesignatedInitializer]
		NativeHandle Constructor (string type, string id, NSDictionary<NSString, NSObject> attributes, NSDictionary<NSString, NSArray<NSString>> relatedCatalogObjects);

		// @property (readonly, nonatomic) NSDictionary<NSString *,id> * _Nonnull attributes __attribute__((objc_returns_inner_pointer));
		[Export ("attributes", ArgumentSemantic.Copy)]
		NSDictionary<NSString, NSObject> Attributes { get; }

		// @property (readonly, copy, nonatomic) NSString * _Nonnull id __attribute__((objc_returns_inner_pointer));
		[Export ("id")]
		string Id { get; }

		// @property (readonly, nonatomic) NSDictionary<NSString *,NSArray<NSString *> *> * _Nonnull relatedCatalogObjects __attribute__((objc_returns_inner_pointer));
		[Export ("relatedCatalogObjects", ArgumentSemantic.Copy)]
		NSDictionary<NSString, NSArray<NSString>> RelatedCatalogObjects { get; }

		// @property (readonly, copy, nonatomic) NSString * _Nonnull type __attribute__((objc_returns_inner_pointer));
		[Export ("type")]
		string Type { get; }
	}

	// @interface MelleVexCatalogObjectEvent : MelleVexEngagementEvent
	[BaseType (typeof(MelleVexEngagementEvent))]
	interface MelleVexCatalogObjectEvent
	{
		// @property (readonly, nonatomic, strong) MelleVexCatalogObject * _Nonnull catalogObject __attribute__((objc_returns_inner_pointer));
		[Export ("catalogObject", ArgumentSemantic.Strong)]
		MelleVexCatalogObject CatalogObject { get; }
	}
}
