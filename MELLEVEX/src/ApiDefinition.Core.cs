using UIKit;
using WebKit;
using Foundation;
using ObjCRuntime;
using CoreGraphics;
using System;
using System.ComponentModel;
using System.Runtime.Versioning;


namespace MELLEVEX
{
	// @interface QUANENOBuilder : NSObject
	[BaseType(typeof(NSObject))]
	interface QUANENOBuilder
	{
		// -(null_unspecified instancetype)setAppKey:(NSString * _Nullable)appKey __attribute__((warn_unused_result("")));
		[Export("setAppKey:")]
		[DesignatedInitializer]
		QUANENOBuilder SetAppKey([NullAllowed] string appKey);

		// -(null_unspecified instancetype)setAccessToken:(NSString * _Nullable)accessToken __attribute__((warn_unused_result("")));
		[Export("setAccessToken:")]
		[DesignatedInitializer]
		QUANENOBuilder SetAccessToken([NullAllowed] string accessToken);

		// -(null_unspecified instancetype)setAppEndpoint:(NSURL * _Nullable)appEndpoint __attribute__((warn_unused_result("")));
		[Export("setAppEndpoint:")]
		[DesignatedInitializer]
		QUANENOBuilder SetAppEndpoint([NullAllowed] NSUrl appEndpoint);

		// -(null_unspecified instancetype)setMid:(nonnull NSString *)mid __attribute__((warn_unused_result("")));
		[Export("setMid:")]
		[DesignatedInitializer]
		QUANENOBuilder SetMid(string mid);

		// -(null_unspecified instancetype)setMarketingCloudServerUrl:(NSURL * _Nonnull)marketingCloudServerUrl __attribute__((warn_unused_result("")));
		[Export("setMarketingCloudServerUrl:")]
		[DesignatedInitializer]
		QUANENOBuilder SetMarketingCloudServerUrl(NSUrl marketingCloudServerUrl);
	}

	// @interface MelleVex : NSObject
	[BaseType(typeof(NSObject))]
	interface MelleVex
	{
		// +(void)initializeSdk:(MelleVexConfigBuilder * _Nonnull)configBuilder;
		[Static]
		[Export("initializeSdk:")]
		void InitializeSdk(MelleVexConfigBuilder configBuilder);
	}

	// @interface MelleVexAttributes : NSObject
	[BaseType(typeof(NSObject))]
	interface MelleVexAttributes
	{
	}

	// @interface MelleVexAttributesFunctions
	[BaseType(typeof(NSObject))]
	interface MelleVexAttributesFunctions
	{
		// -(void)setProfileAttribute:(NSString * _Nonnull)attribute value:(NSString * _Nonnull)value;
		[Export("setProfileAttribute:value:")]
		void SetProfileAttribute(string attribute, string value);

		// -(void)addTag:(NSString * _Nonnull)tag;
		[Export("addTag:")]
		void AddTag(string tag);
	}

	// @interface MelleVexCloudPageFunctions
	[BaseType(typeof(NSObject))]
	interface MelleVexCloudPageFunctions
	{
		// +(void)open:(NSString * _Nonnull)urlString error:(NSError * _Nullable *)error;
		[Static]
		[Export("open:error:")]
		void Open(string urlString, [NullAllowed] out NSError error);
	}

	// @interface MelleVexIdentityFunctions
	[BaseType(typeof(NSObject))]
	interface MelleVexIdentityFunctions
	{
		// -(void)setProfile:(MelleVexIdentityUserProfile * _Nonnull)profile;
		[Export("setProfile:")]
		void SetProfile(MelleVexIdentityUserProfile profile);

		// -(void)setContactKey:(NSString * _Nonnull)contactKey;
		[Export("setContactKey:")]
		void SetContactKey(string contactKey);
	}

	// @interface MelleVexAnalyticsPlatformFunctions
	[BaseType(typeof(NSObject))]
	interface MelleVexAnalyticsPlatformFunctions
	{
		// -(void)track:(id<MelleVexEvent> _Nonnull)event;
		[Export("track:")]
		void Track(IMelleVexEvent @event);
	}

	/// <summary>
	/// Fields marked "__Internal" are looked up in the native library linked statically into the
	/// app binary, so that library must be linked into the app or reading QUANENOWrapperVersion fails
	/// at run time.
	/// </summary>
	[Static]
	interface Constants
	{
		// extern NSString * _Nonnull const QUANENOWrapperVersion;
		[Field("QUANENOWrapperVersion", "__Internal")]
		NSString QUANENOWrapperVersion { get; }
	}

	// typedef void (^CompletionBlockType)(__kindof NSObject * _Nonnull, NSError * _Nullable);
	delegate void CompletionBlockType(NSObject arg0, [NullAllowed] NSError arg1);

	/// <summary>
	/// The binding generator exposes a protocol to C# as an interface with an "I" prefix. Declaring
	/// IMelleVexEvent here lets Track take any object that conforms to the MelleVexEvent protocol
	/// below.
	/// </summary>
	interface IMelleVexEvent { }

	/// <summary>
	/// Conforming to this protocol means also conforming to MelleVexEvent, so an implementer must
	/// supply Id, Name, Category and Attributes as well as the two members below. ProfileAttributes
	/// maps strings to strings only, while the inherited Attributes allows any object as a value.
	/// ProfileId may be null, but ProfileAttributes must not be.
	/// </summary>
	[Protocol]
	interface MelleVexIdentityEventProtocol : MelleVexEvent
	{
		// @required @property (readonly, nonatomic) NSString * _Nullable profileId;
		[Abstract]
		[NullAllowed, Export("profileId")]
		string ProfileId { get; }

		// @required @property (readonly, nonatomic) NSDictionary<NSString *,NSString *> * _Nonnull profileAttributes;
		[Abstract]
		[Export("profileAttributes", ArgumentSemantic.Copy)]
		NSDictionary<NSString, NSString> ProfileAttributes { get; }
	}

	// @protocol MelleVexEvent
	[Protocol]
	interface MelleVexEvent
	{
		// @required @property (readonly, nonatomic) NSString * _Nonnull id;
		[Abstract]
		[Export("id")]
		string Id { get; }

		// @required @property (readonly, nonatomic) NSString * _Nonnull name;
		[Abstract]
		[Export("name")]
		string Name { get; }

		// @required @property (readonly, nonatomic) enum MelleVexEventCategory category;
		[Abstract]
		[Export("category")]
		MelleVexEventCategory Category { get; }

		// @required @property (readonly, nonatomic) NSDictionary<NSString *,id> * _Nonnull attributes;
		[Abstract]
		[Export("attributes", ArgumentSemantic.Copy)]
		NSDictionary<NSString, NSObject> Attributes { get; }
	}

	// @protocol MelleVexInAppMessageEventDelegate
	[Protocol]
	[Model(AutoGeneratedName = true)]
	[BaseType(typeof(NSObject), Name = "ApiDefinitions__MELLEVEX_MelleVexInAppMessageEventDelegate")]
	partial interface MelleVexInAppMessageEventDelegate
	{
		// @optional -(void)quaneno_didCloseInAppMessage:(NSDictionary * _Nonnull)message;
		[Export("quaneno_didCloseInAppMessage:")]
		void DidCloseInAppMessage(NSDictionary message);

		// @optional -(void)quaneno_didShowInAppMessage:(NSDictionary * _Nonnull)message;
		[Export("quaneno_didShowInAppMessage:")]
		void DidShowInAppMessage(NSDictionary message);

		// @optional -(BOOL)quaneno_shouldShowInAppMessage:(NSDictionary * _Nonnull)message;
		[Export("quaneno_shouldShowInAppMessage:")]
		bool ShouldShowInAppMessage(NSDictionary message);
	}

	// @protocol MelleVexInboxMessagesDataSource <UITableViewDataSource>
	[Protocol]
	[Model(AutoGeneratedName = true)]
	[BaseType(typeof(NSObject), Name = "ApiDefinitions__MELLEVEX_MelleVexInboxMessagesDataSource")]
	interface MelleVexInboxMessagesDataSource : IUITableViewDataSource
	{
		/// <summary>
		/// When no InboxTableCellHandler is assigned, the generated member returns null.
		/// UITableView requires a non-null cell from its data source, so a handler must be set
		/// before the inbox table loads rows.
		/// </summary>
		[Export("tableView:cellForRowAtIndexPath:"), DelegateName ("InboxTableCellHandler"), DefaultValue (null), DefaultValueFromArgument ("tableView"), DefaultValueFromArgument ("indexPath")]
		[SupportedOSPlatform ("maccatalyst")]
		[SupportedOSPlatform ("ios")]
		[SupportedOSPlatform ("tvos")]
		[Preserve (Conditional = true)]
		UITableViewCell GetCell (UITableView tableView, NSIndexPath indexPath);

		/// <summary>
		/// Without an InboxTableRowsInSectionHandler this returns 0, so the inbox table shows no
		/// rows rather than failing. The section index and the row count are nint to match the
		/// native NSInteger.
		/// </summary>
		[Export("tableView:numberOfRowsInSection:"), DelegateName ("InboxTableRowsInSectionHandler"), DefaultValue (typeof (nint), "0"), DefaultValueFromArgument ("tableView")]
		[SupportedOSPlatform ("maccatalyst")]
		[SupportedOSPlatform ("ios")]
		[SupportedOSPlatform ("tvos")]
		[Preserve (Conditional = true)]
		nint RowsInSection (UITableView tableView, nint section);
	}

	// @protocol MelleVexInboxMessagesDelegate <UITableViewDelegate, UIScrollViewDelegate>
	[Protocol]
	[Model(AutoGeneratedName = true)]
	[BaseType(typeof(NSObject), Name = "ApiDefinitions__MELLEVEX_MelleVexInboxMessagesDelegate")]
	interface MelleVexInboxMessagesDelegate : IUITableViewDelegate
	{
	}

	// @interface MelleVexInboxMessagesControllerBuilder : NSObject
	[BaseType(typeof(NSObject))]
	interface MelleVexInboxMessagesControllerBuilder
	{
	}

	// @interface MelleVexInboxMessagesManager : NSObject
	[BaseType(typeof(NSObject))]
	interface MelleVexInboxMessagesManager
	{
	}

	// @interface MelleVexInboxMessagesManagerFunctions
	[BaseType(typeof(NSObject))]
	interface MelleVexInboxMessagesManagerFunctions
	{
	}

	// @interface MelleVexPush
	[BaseType(typeof(NSObject))]
	interface MelleVexPush
	{
		// -(void)show:(UIViewController * _Nonnull)controller;
		[Export("show:")]
		void Show(UIViewController controller);
	}

	// @protocol MelleVexLocationDelegate <NSObject>
	[Protocol, Model]
	[BaseType(typeof(NSObject), Name = "ApiDefinitions__MELLEVEX_MelleVexLocationDelegate")]
	[Abstract]
	interface MelleVexLocationDelegate
	{
		// -(BOOL)quaneno_shouldShowLocationMessage:(NSDictionary<NSString *,id> * _Nonnull)message forRegion:(NSDictionary * _Nonnull)region;
		[Abstract]
		[Export("quaneno_shouldShowLocationMessage:forRegion:")]
		bool ShouldShowLocationMessageForRegion(NSDictionary<NSString, NSObject> message, NSDictionary region);
	}

	// @interface MelleVexLocation : NSObject
	[BaseType(typeof(NSObject))]
	interface MelleVexLocation
	{
	}

	// @interface MelleVexLineItem : NSObject
	[BaseType(typeof(NSObject))]
	[DisableDefaultCtor]
	interface MelleVexLineItem
	{
		// -(instancetype _Nonnull)initWithCatalogObjectType:(NSString * _Nonnull)catalogObjectType catalogObjectId:(NSString * _Nonnull)catalogObjectId quantity:(NSInteger)quantity price:(NSDecimalNumber * _Nullable)price currency:(NSString * _Nullable)currency attributes:(NSDictionary<NSString *,id> * _Nonnull)attributes;
		[Export("initWithCatalogObjectType:catalogObjectId:quantity:price:currency:attributes:")]
		[DesignatedInitializer]
		NativeHandle Constructor(string catalogObjectType, string catalogObjectId, nint quantity, [NullAllowed] NSDecimalNumber price, [NullAllowed] string currency, NSDictionary<NSString, NSObject> attributes);

		// @property (readonly, nonatomic) NSString * _Nullable currency;
		[NullAllowed, Export("currency")]
		string Currency { get; }

		// @property (readonly, nonatomic) NSString * _Nullable catalogObjectType;
		[NullAllowed, Export("catalogObjectType")]
		string CatalogObjectType { get; }

		// @property (readonly, nonatomic) NSString * _Nullable catalogObjectId;
		[NullAllowed, Export("catalogObjectId")]
		string CatalogObjectId { get; }

		// @property (readonly, nonatomic) NSInteger quantity;
		[Export("quantity")]
		nint Quantity { get; }

		// @property (readonly, nonatomic) NSDecimalNumber * _Nullable price;
		[NullAllowed, Export("price", ArgumentSemantic.Retain)]
		NSDecimalNumber Price { get; }

		// @property (readonly, nonatomic) NSDictionary<NSString *,id> * _Nonnull attributes;
		[Export("attributes", ArgumentSemantic.Copy)]
		NSDictionary<NSString, NSObject> Attributes { get; }
	}
}
