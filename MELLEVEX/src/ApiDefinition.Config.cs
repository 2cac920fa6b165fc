using System;
using ObjCRuntime;
using Foundation;

namespace MELLEVEX {

	/// <summary>
	/// The default constructor is disabled, so instances are obtained from the native library
	/// rather than created in .NET.
	/// </summary>
	[DisableDefaultCtor]
	[BaseType (typeof(NSObject), Name = "MelleVexComponents")]
	interface MelleVexComponents
	{
		// -(MelleVexNetworkManager * _Nonnull)createNetworkManagerWithAuthenticator:(MelleVexAuthenticator * _Nonnull)authenticator;
		[Export ("createNetworkManagerWithAuthenticator:")]
		MelleVexNetworkManager CreateNetworkManager ([NullAllowed] MelleVexAuthenticator authenticator);

		// @property (nonatomic, strong) MelleVexBehaviorManager * _Nonnull behaviorManager;
		[Export ("behaviorManager", ArgumentSemantic.Strong)]
		MelleVexBehaviorManager BehaviorManager { get; }

		// @property (nonatomic, strong) MelleVexEncryptionManager * _Nonnull encryptionManager;
		[Export ("encryptionManager", ArgumentSemantic.Strong)]
		MelleVexEncryptionManager EncryptionManager { get; }

		// @property (nonatomic, strong) MelleVexStorageManager * _Nonnull storageManager;
		[Export ("storageManager", ArgumentSemantic.Strong)]
		MelleVexStorageManager StorageManager { get; }
	}

	/// <summary>
	/// Empty interface the binding generator pairs with the protocol below, so methods can accept
	/// any object conforming to MelleVexCoordinates.
	/// </summary>
	interface IMelleVexCoordinates { }

	/// <summary>
	/// Both properties are abstract, so a managed implementation must supply latitude and
	/// longitude.
	/// </summary>
	[Model, Protocol]
	[BaseType (typeof(NSObject))]
	interface MelleVexCoordinates {
		// @property (readonly, nonatomic) double latitude;
		[Abstract]
		[Export ("latitude")]
		double Latitude { get; }

		// @property (readonly, nonatomic) double longitude;
		[Abstract]
		[Export ("longitude")]
		double Longitude { get; }
	}

	/// <summary>
	/// Each setter returns the builder so calls can be chained; the completion callback may be null
	/// and receives the module's operation result.
	/// </summary>
	[BaseType(typeof(NSObject), Name="MelleVexConfigBuilder")]
	interface MelleVexConfigBuilder
	{
		//-(MelleVexConfigBuilder * _Nonnull)setCdpWithConfig:(id<MelleVexModuleConfig> _Nonnull)config onCompletion:(void (^ _Nullable)(MelleVexOperationResult * _Nonnull))onCompletion __attribute__((warn_unused_result));
		[Export("setCdpWithConfig:onCompletion:")]
		MelleVexConfigBuilder SetCdp(IMelleVexModuleConfig config, [NullAllowed] Action<MelleVexOperationResult> onCompletion );

		//- (MelleVexConfigBuilder * _Nonnull)setPushWithConfig:(id<MelleVexModuleConfig> _Nonnull)config onCompletion:(void (^ _Nullable)(MelleVexOperationResult * _Nonnull))onCompletion __attribute__((warn_unused_result));
		[Export("setPushWithConfig:onCompletion:")]
		MelleVexConfigBuilder SetPush(IMelleVexModuleConfig config, [NullAllowed] Action<MelleVexOperationResult> onCompletion );

		//-(MelleVexConfig * _Nonnull)build __attribute__((warn_unused_result));
		[Export("build")]
		MelleVexConfig Build();

	}

	/// <summary>
	/// The native designated initializer requires a catalog object; the header marks it non-null.
	/// </summary>
	[BaseType (typeof(MelleVexCatalogObjectEvent), Name = "MelleVexCommentCatalogObjectEvent")]
	interface MelleVexCommentCatalogObjectEvent
	{
		// -(instancetype _Nonnull)initWithCatalogObject:(MelleVexCatalogObject * _Nonnull)catalogObject __attribute__((objc_designated_initializer));
		[Export ("initWithCatalogObject:")]
		[DesignatedInitializer]
		IntPtr Constructor (MelleVexCatalogObject catalogObject);

	}

	[DisableDefaultCtor]
	[BaseType (typeof(NSObject), Name = "MelleVexCompatibility")]
	interface MelleVexCompatibility
	{
	}

	[DisableDefaultCtor]
	[BaseType (typeof(NSObject), Name = "MelleVexCompletedCall")]
	interface MelleVexCompletedCall
	{
		/// <summary>
		/// The selector "init::" takes two unlabeled arguments, so the request and response are
		/// passed positionally in that order; this is the only initializer, since the default one
		/// is disabled.
		/// </summary>
		[Export ("init::")]
		[DesignatedInitializer]
		IntPtr Constructor (MelleVexWrappedRequest wrappedRequest, MelleVexWrappedResponse wrappedResponse);

		// @property (nonatomic, strong) MelleVexWrappedRequest * _Nonnull wrappedRequest;
		[Export ("wrappedRequest", ArgumentSemantic.Strong)]
		MelleVexWrappedRequest WrappedRequest { get; }

		// @property (nonatomic, strong) MelleVexWrappedResponse * _Nonnull wrappedResponse;
		[Export ("wrappedResponse", ArgumentSemantic.Strong)]
		MelleVexWrappedResponse WrappedResponse { get; }
	}

	/// <summary>
	/// Opaque configuration produced only by the builder's Build method.
	/// </summary>
	[DisableDefaultCtor]
	[BaseType (typeof(NSObject), Name = "MelleVexConfig")]
	interface MelleVexConfig
	{
	}

	/// <summary>
	/// Instances cannot be created with a parameterless constructor; they come from the native
	/// library.
	/// </summary>
	[DisableDefaultCtor]
	[BaseType(typeof(NSObject), Name="MelleVexCDP")]
	interface MelleVexCDP : ICdpInterface
	{
		//-(MelleVexConsent)getConsent __attribute__((warn_unused_result));
		[Export("getConsent")]
		MelleVexConsent Consent {get;}

		//-(void)setConsentWithConsent:(MelleVexConsent)consent;
		[Export("setConsentWithConsent:")]
		void SetConsent(MelleVexConsent consent);

		//-(void)setLocationWithCoordinates:(id<MelleVexCoordinates> _Nonnull)coordinates expiresIn:(NSInteger)expiresIn;
		[Export("setLocationWithCoordinates:expiresIn:")]
		void SetLocation([NullAllowed] IMelleVexCoordinates coordinates, nint expiresIn);

		//-(MelleVexModuleStatus)getStatus __attribute__((warn_unused_result));
		[Export("getStatus")]
		MelleVexModuleStatus Status{get;}

		//-(id<MelleVexModuleIdentity> _Nullable)getIdentity __attribute__((warn_unused_result));
		[NullAllowed, Export("getIdentity")]
		IMelleVexModuleIdentity Identity{get;}
	}
}
