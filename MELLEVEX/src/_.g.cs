using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.Versioning;
using System.Diagnostics.CodeAnalysis;
using ObjCRuntime;
using Foundation;
using UIKit;
using IOSurface;
using CoreFoundation;
using CoreGraphics;
using CoreMedia;
using CoreLocation;
using Network;
using Accelerate;
using Security;
using Contacts;

namespace MELLEVEX {
	// @protocol MelleVexBehaviorObserver <NSObject>
	[Protocol (Name = "MelleVexBehaviorObserver", WrapperType = typeof (MelleVexBehaviorObserverWrapper))]
	[ProtocolMember (IsRequired = true, IsProperty = false, IsStatic = false, Name = "OnBehavior", Selector = "onBehaviorWithBehavior:", ParameterType = new Type [] { typeof (MelleVexBehavior) }, ParameterByRef = new bool [] { false })]
	[ProtocolMember (IsRequired = true, IsProperty = true, IsStatic = false, Name = "BehaviorTypesToObserve", Selector = "behaviorTypesToObserve", PropertyType = typeof (NSSet<NSNumber>), GetterSelector = "behaviorTypesToObserve", ArgumentSemantic = ArgumentSemantic.Copy)]
	public interface IMelleVexBehaviorObserver : INativeObject, IDisposable {
		// @required -(void)onBehaviorWithBehavior:(MelleVexBehavior * _Nonnull)behavior;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("onBehaviorWithBehavior:")]
		[Preserve (Conditional = true)]
		void OnBehavior (MelleVexBehavior behavior);

		// @required @property (nonatomic, copy) NSSet<NSNumber *> * _Nonnull behaviorTypesToObserve;
		[Preserve (Conditional = true)]
		NSSet<NSNumber> BehaviorTypesToObserve {
			[Export ("behaviorTypesToObserve", ArgumentSemantic.Copy)]
			get;
		}
	}

	// @protocol MelleVexAuthenticator <NSObject>
	[Protocol (Name = "MelleVexAuthenticator", WrapperType = typeof (MelleVexAuthenticatorWrapper))]
	[ProtocolMember (IsRequired = true, IsProperty = false, IsStatic = false, Name = "RefreshAuthTokenHeader", Selector = "refreshAuthTokenHeader", ReturnType = typeof (MelleVexAuthHeader))]
	[ProtocolMember (IsRequired = true, IsProperty = false, IsStatic = false, Name = "DeleteCachedToken", Selector = "deleteCachedToken")]
	[ProtocolMember (IsRequired = true, IsProperty = true, IsStatic = false, Name = "Lock", Selector = "lock", PropertyType = typeof (NSLock), GetterSelector = "lock", ArgumentSemantic = ArgumentSemantic.Strong)]
	[ProtocolMember (IsRequired = true, IsProperty = true, IsStatic = false, Name = "CachedTokenHeader", Selector = "getCachedTokenHeader", PropertyType = typeof (MelleVexAuthHeader), GetterSelector = "getCachedTokenHeader", ArgumentSemantic = ArgumentSemantic.None)]
	public interface IMelleVexAuthenticator : INativeObject, IDisposable {
		// @required -(MelleVexAuthHeader * _Nonnull)refreshAuthTokenHeader;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("refreshAuthTokenHeader")]
		[Preserve (Conditional = true)]
		MelleVexAuthHeader RefreshAuthTokenHeader ();

		// @required -(void)deleteCachedToken;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("deleteCachedToken")]
		[Preserve (Conditional = true)]
		void DeleteCachedToken ();

		// @required @property (readonly, nonatomic, strong) NSLock * _Nonnull lock;
		[Preserve (Conditional = true)]
		NSLock Lock {
			[Export ("lock", ArgumentSemantic.Strong)]
			get;
		}

		[Preserve (Conditional = true)]
		MelleVexAuthHeader CachedTokenHeader {
			[Export ("getCachedTokenHeader")]
			get;
		}
	}

	// @protocol MelleVexCoordinates <NSObject>
	[Protocol (Name = "MelleVexCoordinates", WrapperType = typeof (MelleVexCoordinatesWrapper))]
	[ProtocolMember (IsRequired = true, IsProperty = true, IsStatic = false, Name = "Latitude", Selector = "latitude", PropertyType = typeof (double), GetterSelector = "latitude", ArgumentSemantic = ArgumentSemantic.None)]
	[ProtocolMember (IsRequired = true, IsProperty = true, IsStatic = false, Name = "Longitude", Selector = "longitude", PropertyType = typeof (double), GetterSelector = "longitude", ArgumentSemantic = ArgumentSemantic.None)]
	public interface IMelleVexCoordinates : INativeObject, IDisposable {
		// @required @property (readonly, nonatomic) double latitude;
		[Preserve (Conditional = true)]
		double Latitude {
			[Export ("latitude")]
			get;
		}

		// @required @property (readonly, nonatomic) double longitude;
		[Preserve (Conditional = true)]
		double Longitude {
			[Export ("longitude")]
			get;
		}
	}

	// @protocol CdpInterface_
	[Protocol (Name = "_TtP7MELLEVEX12CdpInterface_", WrapperType = typeof (CdpInterfaceWrapper))]
	[ProtocolMember (IsRequired = true, IsProperty = false, IsStatic = false, Name = "SetConsent", Selector = "setConsentWithConsent:", ParameterType = new Type [] { typeof (MelleVexConsent) }, ParameterByRef = new bool [] { false })]
	[ProtocolMember (IsRequired = true, IsProperty = false, IsStatic = false, Name = "SetLocation", Selector = "setLocationWithCoordinates:expiresIn:", ParameterType = new Type [] { typeof (IMelleVexCoordinates), typeof (nint) }, ParameterByRef = new bool [] { false, false })]
	[ProtocolMember (IsRequired = true, IsProperty = true, IsStatic = false, Name = "Consent", Selector = "getConsent", PropertyType = typeof (MelleVexConsent), GetterSelector = "getConsent", ArgumentSemantic = ArgumentSemantic.None)]
	[ProtocolMember (IsRequired = true, IsProperty = true, IsStatic = false, Name = "Identity", Selector = "getIdentity", PropertyType = typeof (IMelleVexModuleIdentity), GetterSelector = "getIdentity", ArgumentSemantic = ArgumentSemantic.None)]
	public interface ICdpInterface : INativeObject, IDisposable {
		// @required -(void)setConsentWithConsent:(MelleVexConsent * _Nonnull)consent;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("setConsentWithConsent:")]
		[Preserve (Conditional = true)]
		void SetConsent (MelleVexConsent consent);

		// @required -(void)setLocationWithCoordinates:(id<MelleVexCoordinates> _Nonnull)coordinates expiresIn:(NSInteger)expiresIn;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("setLocationWithCoordinates:expiresIn:")]
		[Preserve (Conditional = true)]
		void SetLocation (IMelleVexCoordinates coordinates, nint expiresIn);

		[Preserve (Conditional = true)]
		MelleVexConsent Consent {
			[Export ("getConsent")]
			get;
		}

		[Preserve (Conditional = true)]
		IMelleVexModuleIdentity Identity {
			[Export ("getIdentity")]
			get;
		}
	}

	// @protocol QUANENOModule_
	[Protocol (Name = "_TtP7MELLEVEX10QUANENOModule_", WrapperType = typeof (QUANENOModuleWrapper))]
	[ProtocolMember (IsRequired = true, IsProperty = false, IsStatic = true, Name = "InitModule", Selector = "initModuleWithConfig:components:", ReturnType = typeof (ISFMCModule), ParameterType = new Type [] { typeof (IMelleVexModuleConfig), typeof (MelleVexComponents) }, ParameterByRef = new bool [] { false, false })]
	[ProtocolMember (IsRequired = true, IsProperty = true, IsStatic = false, Name = "Name", Selector = "name", PropertyType = typeof (MelleVexModuleName), GetterSelector = "name", ArgumentSemantic = ArgumentSemantic.None)]
	[ProtocolMember (IsRequired = true, IsProperty = true, IsStatic = true, Name = "ModuleVersion", Selector = "moduleVersion", PropertyType = typeof (string), GetterSelector = "moduleVersion", ArgumentSemantic = ArgumentSemantic.None)]
	[ProtocolMember (IsRequired = true, IsProperty = true, IsStatic = true, Name = "StateProperties", Selector = "stateProperties", PropertyType = typeof (NSDictionary<NSString, NSString>), GetterSelector = "stateProperties", SetterSelector = "setStateProperties:", ArgumentSemantic = ArgumentSemantic.Copy)]
	public interface ISFMCModule : INativeObject, IDisposable {
		// @required @property (readonly, nonatomic, strong) MelleVexModuleName _Nonnull name;
		[Preserve (Conditional = true)]
		MelleVexModuleName Name {
			[Export ("name")]
			get;
		}
	}

	// @protocol MelleVexIdentityEventProtocol <NSObject, MelleVexEvent>
	[Protocol (Name = "MelleVexIdentityEventProtocol", WrapperType = typeof (MelleVexIdentityEventProtocolWrapper))]
	[ProtocolMember (IsRequired = true, IsProperty = true, IsStatic = false, Name = "ProfileId", Selector = "profileId", PropertyType = typeof (string), GetterSelector = "profileId", ArgumentSemantic = ArgumentSemantic.None)]
	[ProtocolMember (IsRequired = true, IsProperty = true, IsStatic = false, Name = "ProfileAttributes", Selector = "profileAttributes", PropertyType = typeof (NSDictionary<NSString, NSString>), GetterSelector = "profileAttributes", ArgumentSemantic = ArgumentSemantic.Copy)]
	[ProtocolMember (IsRequired = true, IsProperty = true, IsStatic = false, Name = "Attributes", Selector = "attributes", PropertyType = typeof (NSDictionary<NSString, NSObject>), GetterSelector = "attributes", ArgumentSemantic = ArgumentSemantic.Copy)]
	public interface IMelleVexIdentityEventProtocol : INativeObject, IDisposable, IMelleVexEvent {
		// @required @property (readonly, copy, nullable) NSString * _Nullable profileId;
		[Preserve (Conditional = true)]
		string ProfileId {
			[Export ("profileId")]
			get;
		}

		// @required @property (readonly, copy, nullable) NSDictionary<NSString *, NSString *> * _Nullable profileAttributes;
		[Preserve (Conditional = true)]
		NSDictionary<NSString, NSString> ProfileAttributes {
			[Export ("profileAttributes", ArgumentSemantic.Copy)]
			get;
		}

		// @required @property (readonly, copy, nullable) NSDictionary<NSString *, id> * _Nullable attributes;
		[Preserve (Conditional = true)]
		new NSDictionary<NSString, NSObject> Attributes {
			[Export ("attributes", ArgumentSemantic.Copy)]
			get;
		}
	}

	// @protocol MelleVexEvent <NSObject>
	[Protocol (Name = "MelleVexEvent", WrapperType = typeof (MelleVexEventWrapper))]
	[ProtocolMember (IsRequired = true, IsProperty = true, IsStatic = false, Name = "Id", Selector = "id", PropertyType = typeof (string), GetterSelector = "id", ArgumentSemantic = ArgumentSemantic.None)]
	[ProtocolMember (IsRequired = true, IsProperty = true, IsStatic = false, Name = "Name", Selector = "name", PropertyType = typeof (string), GetterSelector = "name", ArgumentSemantic = ArgumentSemantic.None)]
	[ProtocolMember (IsRequired = true, IsProperty = true, IsStatic = false, Name = "Category", Selector = "category", PropertyType = typeof (MelleVexEventCategory), GetterSelector = "category", ArgumentSemantic = ArgumentSemantic.None)]
	[ProtocolMember (IsRequired = true, IsProperty = true, IsStatic = false, Name = "Attributes", Selector = "attributes", PropertyType = typeof (NSDictionary<NSString, NSObject>), GetterSelector = "attributes", ArgumentSemantic = ArgumentSemantic.Copy)]
	public interface IMelleVexEvent : INativeObject, IDisposable {
		// @required @property (readonly, copy) NSString * _Nonnull id;
		[Preserve (Conditional = true)]
		string Id {
			[Export ("id")]
			get;
		}

		// @required @property (readonly, copy) NSString * _Nonnull name;
		[Preserve (Conditional = true)]
		string Name {
			[Export ("name")]
			get;
		}

		// @required @property (readonly, assign) MelleVexEventCategory category;
		[Preserve (Conditional = true)]
		MelleVexEventCategory Category {
			[Export ("category")]
			get;
		}

		// @required @property (readonly, copy, nullable) NSDictionary<NSString *, id> * _Nullable attributes;
		[Preserve (Conditional = true)]
		NSDictionary<NSString, NSObject> Attributes {
			[Export ("attributes", ArgumentSemantic.Copy)]
			get;
		}
	}

	// @protocol Logger_
	[Protocol (Name = "_TtP7MELLEVEX6Logger_", WrapperType = typeof (LoggerWrapper))]
	[ProtocolMember (IsRequired = true, IsProperty = true, IsStatic = false, Name = "RedactedValues", Selector = "redactedValues", PropertyType = typeof (string[]), GetterSelector = "redactedValues", ArgumentSemantic = ArgumentSemantic.Copy)]
	public interface ILogger : INativeObject, IDisposable {
		// @required @property (readonly, copy, nullable) NSArray<NSString *> * _Nullable redactedValues;
		[Preserve (Conditional = true)]
		string[] RedactedValues {
			[Export ("redactedValues", ArgumentSemantic.Copy)]
			get;
		}
	}
}
