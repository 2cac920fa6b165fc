using Foundation;
using ObjCRuntime;
using UIKit;
using AVFoundation;
using System.ComponentModel;
using AVKit;
using CoreAnimation;
using CoreData;
using CoreFoundation;
using CoreGraphics;
using CoreImage;
using CoreMedia;
using CoreMotion;
using CoreLocation;
using MapKit;
using MediaPlayer;
using Security;
using Social;
using StoreKit;
using SystemConfiguration;

namespace MELLEVEX {
	// @interface MelleVexShareCatalogObjectEvent : MelleVexCatalogObjectEvent
	[BaseType (typeof(MelleVexCatalogObjectEvent), Name = "MelleVexShareCatalogObjectEvent")]
	interface MelleVexShareCatalogObjectEvent {
		// -(instancetype _Nonnull)initWithCatalogObject:(MelleVexCatalogObject * _Nonnull)catalogObject __attribute__((objc_designated_initializer));
		[DesignatedInitializer]
		[Export ("initWithCatalogObject:")]
		NativeHandle Constructor (MelleVexCatalogObject catalogObject);
	}

	// @interface MelleVexShipOrderEvent : MelleVexOrderEvent
	[BaseType (typeof(MelleVexOrderEvent), Name = "MelleVexShipOrderEvent")]
	interface MelleVexShipOrderEvent {
		// -(instancetype _Nonnull)initWithOrder:(MelleVexOrder * _Nonnull)order __attribute__((objc_designated_initializer));
		[DesignatedInitializer]
		[Export ("initWithOrder:")]
		NativeHandle Constructor (MelleVexOrder order);
	}

	// @interface MelleVexStorageManager : NSObject
	[BaseType (typeof(NSObject), Name = "MelleVexStorageManager")]
	[DisableDefaultCtor]
	interface MelleVexStorageManager {
		// -(NSString * _Nonnull)getFilenameForModuleInstallationWithFileName:(NSString * _Nonnull)fileName;
		[Export ("getFilenameForModuleInstallationWithFileName:")]
		string GetFilenameForModuleInstallation (string fileName);

		// -(MelleVexSecurePrefs * _Nonnull)getOrCreateSecurePrefsWithName:(NSString * _Nonnull)name;
		[Export ("getOrCreateSecurePrefsWithName:")]
		MelleVexSecurePrefs GetOrCreateSecurePrefs (string name);

		// +(void)setFileSystemProtectionTypeWithFileProtectionType:(MelleVexFileProtectionType _Nonnull)fileProtectionType;
		[Static]
		[Export ("setFileSystemProtectionTypeWithFileProtectionType:")]
		void SetFileSystemProtectionType ([NullAllowed] string fileProtectionType);

		// -(NSString * _Nullable)getRegistrationId;
		[NullAllowed, Export ("getRegistrationId")]
		string RegistrationId { get; }

		// +(MelleVexFileProtectionType _Nonnull)fileSystemProtectionType;
		[Static]
		[Export ("fileSystemProtectionType")]
		string FileSystemProtectionType { get; }
	}

	// @interface MelleVexSystemEvent : NSObject <MelleVexEvent>
	[BaseType (typeof(NSObject), Name = "MelleVexSystemEvent")]
	[DisableDefaultCtor]
	interface MelleVexSystemEvent : MelleVexEvent {
		// @property (readonly, nonatomic, strong) MelleVexEventCategory _Nonnull category;
		[Export ("category")]
		MelleVexEventCategory Category { get; }

		// @property (readonly, copy, nonatomic) NSString * _Nonnull id;
		[Export ("id")]
		string Id { get; }

		// @property (readonly, copy, nonatomic) NSString * _Nonnull name;
		[Export ("name")]
		string Name { get; }

		// @property (readonly, copy, nonatomic) NSDictionary<NSString *, id> * _Nonnull attributes;
		[Export ("attributes", ArgumentSemantic.Copy)]
		NSDictionary<NSString, NSObject> Attributes { get; }

		// -(instancetype _Nonnull)initWithName:(NSString * _Nonnull)name attributes:(NSDictionary<NSString *,id> * _Nonnull)attributes __attribute__((objc_designated_initializer));
		[DesignatedInitializer]
		[Export ("initWithName:attributes:")]
		NativeHandle Constructor (string name, [NullAllowed] NSDictionary<NSString, NSObject> attributes);
	}

	// @protocol MelleVexURLHandlingDelegate <NSObject>
	[Protocol, Model]
	[BaseType (typeof(NSObject), Name = "ApiDefinitions__MELLEVEX_MelleVexURLHandlingDelegate")]
	interface MelleVexURLHandlingDelegate
	{
		// @required -(void)quaneno_handleURL:(NSURL * _Nonnull)url type:(NSString * _Nonnull)type;
		[Abstract]
		[Export ("quaneno_handleURL:type:")]
		void HandleURL (NSUrl url, string type);
	}

	// @interface MelleVexViewCatalogObjectDetailEvent : MelleVexCatalogObjectEvent
	[BaseType (typeof(MelleVexCatalogObjectEvent), Name = "MelleVexViewCatalogObjectDetailEvent")]
	interface MelleVexViewCatalogObjectDetailEvent {
		// -(instancetype _Nonnull)initWithCatalogObject:(MelleVexCatalogObject * _Nonnull)catalogObject __attribute__((objc_designated_initializer));
		[DesignatedInitializer]
		[Export ("initWithCatalogObject:")]
		NativeHandle Constructor (MelleVexCatalogObject catalogObject);
	}

	// @interface MelleVexViewCatalogObjectEvent : MelleVexCatalogObjectEvent
	[BaseType (typeof(MelleVexCatalogObjectEvent), Name = "MelleVexViewCatalogObjectEvent")]
	interface MelleVexViewCatalogObjectEvent {
		// -(instancetype _Nonnull)initWithCatalogObject:(MelleVexCatalogObject * _Nonnull)catalogObject __attribute__((objc_designated_initializer));
		[DesignatedInitializer]
		[Export ("initWithCatalogObject:")]
		NativeHandle Constructor (MelleVexCatalogObject catalogObject);
	}
}
