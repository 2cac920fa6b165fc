using Foundation;
using ObjCRuntime;
using System;
using System.Runtime.InteropServices;
using CoreFoundation;
using UIKit;
using UserNotifications;
using StoreKit;
using CoreGraphics;
using CoreLocation;
using Network;
using Security;

namespace MELLEVEX
{
	// @interface MelleVexLogger : NSObject <MelleVexLoggerProtocol>
	[BaseType (typeof(NSObject), Name="_TtC7MELLEVEX13MelleVexLogger")]
	interface MelleVexLogger : ILogger
	{
		/// <summary>
		/// Static accessor for the single shared logger; Weak semantics means the binding holds no
		/// strong reference, so the native library owns the instance's lifetime.
		/// </summary>
		[Static]
		[Export ("shared", ArgumentSemantic.Weak)]
		MelleVexLogger Shared { get; }

		// -(void)debugWithCategory:(enum MelleVexLoggerCategory)category message:(NSString * _Nonnull)message;
		[Export ("debugWithCategory:message:")]
		void Debug (MelleVexLoggerCategory category, string message);

		// -(void)errorWithCategory:(enum MelleVexLoggerCategory)category message:(NSString * _Nonnull)message;
		[Export ("errorWithCategory:message:")]
		void Error (MelleVexLoggerCategory category, string message);

		// -(void)faultWithCategory:(enum MelleVexLoggerCategory)category message:(NSString * _Nonnull)message;
		[Export ("faultWithCategory:message:")]
		void Fault (MelleVexLoggerCategory category, string message);

		// -(void)warningWithCategory:(enum MelleVexLoggerCategory)category message:(NSString * _Nonnull)message;
		[Export ("warningWithCategory:message:")]
		void Warning (MelleVexLoggerCategory category, string message);

		// -(enum MelleVexLogLevel)getLogLevel;
		[Export ("getLogLevel")]
		MelleVexLogLevel LogLevel { get; }

		// @property (nonatomic, strong) NSArray<NSString *> * _Nonnull redactedValues;
		[Export ("redactedValues", ArgumentSemantic.Strong)]
		string[] RedactedValues { get; }
	}

	/// <summary>
	/// Empty marker interface that stands for the MelleVexLoggerProtocol in C# signatures; the
	/// Logger protocol definition below supplies its members, and MelleVexLogger implements it
	/// through this name.
	/// </summary>
	interface ILogger { }
	// @protocol MelleVexLoggerProtocol
	[Protocol (Name = "MelleVexLoggerProtocol")]
	interface Logger
	{

		// -(void)debugWithCategory:(enum MelleVexLoggerCategory)category message:(NSString * _Nonnull)message;
		[Abstract]
		[Export ("debugWithCategory:message:")]
		void Debug (MelleVexLoggerCategory category, string message);

		// -(void)errorWithCategory:(enum MelleVexLoggerCategory)category message:(NSString * _Nonnull)message;
		[Abstract]
		[Export ("errorWithCategory:message:")]
		void Error (MelleVexLoggerCategory category, string message);

		// -(void)faultWithCategory:(enum MelleVexLoggerCategory)category message:(NSString * _Nonnull)message;
		[Abstract]
		[Export ("faultWithCategory:message:")]
		void Fault (MelleVexLoggerCategory category, string message);

		// -(void)warningWithCategory:(enum MelleVexLoggerCategory)category message:(NSString * _Nonnull)message;
		[Abstract]
		[Export ("warningWithCategory:message:")]
		void Warning (MelleVexLoggerCategory category, string message);

		// -(enum MelleVexLogLevel)getLogLevel;
		[Abstract]
		[Export ("getLogLevel")]
		MelleVexLogLevel LogLevel { get; }

		// @property (nonatomic, strong) NSArray<NSString *> * _Nonnull redactedValues;
		[Abstract]
		[Export ("redactedValues", ArgumentSemantic.Strong)]
		string[] RedactedValues { get; }
	}

	// @interface MelleVexLogOutputter : NSObject
	[BaseType (typeof(NSObject), Name="MelleVexLogOutputter")]
	interface MelleVexLogOutputter
	{
		// -(void)outWithLevel:(enum MelleVexLogLevel)level subsystem:(NSString * _Nonnull)subsystem category:(enum MelleVexLoggerCategory)category message:(NSString * _Nonnull)message;
		[Export ("outWithLevel:subsystem:category:message:")]
		void Out (MelleVexLogLevel level, string subsystem, MelleVexLoggerCategory category, string message);
	}

	// @interface MelleVexMessage : NSObject
	[BaseType (typeof(NSObject), Name="MelleVexMessage")]
	[DisableDefaultCtor]
	interface MelleVexMessage
	{
	}

	/// <summary>
	/// Stands for MelleVexModuleConfig in C# signatures; a module supplies its name, app id and
	/// screen-tracking flag through it, and all three members are Abstract, so an implementation
	/// must provide every one.
	/// </summary>
	interface IMelleVexModuleConfig { }
	// @protocol MelleVexModuleConfig
	[Model]
	[Protocol]
	[BaseType (typeof(NSObject))]
	interface MelleVexModuleConfig
	{
		// -(enum MelleVexModuleName)name;
		[Abstract]
		[Export ("name")]
		MelleVexModuleName Name { get; }

		// -(NSString * _Nonnull)appId;
		[Abstract]
		[Export ("appId")]
		string AppId { get; }

		// -(BOOL)trackScreens;
		[Abstract]
		[Export ("trackScreens")]
		bool TrackScreens { get; }
	}

	/// <summary>
	/// Stands for MelleVexModuleIdentity in C# signatures. Every member is non-null on the native
	/// side, so an implementation must return empty strings or an empty dictionary rather than
	/// null. CustomPropertiesToJson is exported as a method, not a property, so each call asks the
	/// implementation anew, while CustomProperties is a Strong property that returns the dictionary
	/// itself.
	/// </summary>
	interface IMelleVexModuleIdentity { }
	// @protocol MelleVexModuleIdentity
	[Model]
	[Protocol]
	[BaseType (typeof(NSObject))]
	interface MelleVexModuleIdentity
	{
		// -(NSString * _Nonnull)customPropertiesToJson;
		[Abstract]
		[Export ("customPropertiesToJson")]
		string CustomPropertiesToJson ();

		// -(NSString * _Nonnull)applicationId;
		[Abstract]
		[Export ("applicationId")]
		string ApplicationId { get; }

		// -(NSString * _Nonnull)profileId;
		[Abstract]
		[Export ("profileId")]
		string ProfileId { get; }

		// -(NSString * _Nonnull)installationId;
		[Abstract]
		[Export ("installationId")]
		string InstallationId { get; }

		// -(NSDictionary<NSString *,id> * _Nonnull)customProperties;
		[Abstract]
		[Export ("customProperties", ArgumentSemantic.Strong)]
		NSDictionary<NSString, NSObject> CustomProperties { get; }
	}
}
