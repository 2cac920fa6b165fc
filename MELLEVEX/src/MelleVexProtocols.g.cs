using System;

using Foundation;
using ObjCRuntime;

namespace MELLEVEX {
	// The protocol interfaces that the definitions name (IMelleVex...) and the bound classes,
	// wrappers and the push module use; each carries the protocol's required members.

	// @protocol MelleVexModuleConfig (MELLEVEX.Net.iOS.cs): what a module is started with.
	[Protocol (Name = "MelleVexModuleConfig")]
	public interface IMelleVexModuleConfig : INativeObject, IDisposable {
		// -(enum MelleVexModuleName)name;
		MelleVexModuleName Name { [Export ("name")] get; }

		// -(NSString * _Nonnull)appId;
		string AppId { [Export ("appId")] get; }

		// -(BOOL)trackScreens;
		bool TrackScreens { [Export ("trackScreens")] get; }
	}

	// @protocol MelleVexModuleIdentity (MELLEVEX.Net.iOS.cs): the identity a module reports.
	[Protocol (Name = "MelleVexModuleIdentity")]
	public interface IMelleVexModuleIdentity : INativeObject, IDisposable {
		// -(NSString * _Nonnull)customPropertiesToJson;
		[Export ("customPropertiesToJson")]
		string CustomPropertiesToJson ();

		// -(NSString * _Nonnull)applicationId;
		string ApplicationId { [Export ("applicationId")] get; }

		// -(NSString * _Nonnull)profileId;
		string ProfileId { [Export ("profileId")] get; }

		// -(NSString * _Nonnull)installationId;
		string InstallationId { [Export ("installationId")] get; }

		// -(NSDictionary<NSString *,id> * _Nonnull)customProperties;
		NSDictionary<NSString, NSObject> CustomProperties { [Export ("customProperties", ArgumentSemantic.Strong)] get; }
	}

	// @protocol MelleVexInAppMessageEventDelegate: all members optional (see the model class).
	[Protocol (Name = "MelleVexInAppMessageEventDelegate")]
	public interface IMelleVexInAppMessageEventDelegate : INativeObject, IDisposable {
	}

	// @protocol MelleVexInboxMessagesDataSource <UITableViewDataSource>: all members optional.
	[Protocol (Name = "MelleVexInboxMessagesDataSource")]
	public interface IMelleVexInboxMessagesDataSource : INativeObject, IDisposable {
	}

	// @protocol MelleVexInboxMessagesDelegate <UITableViewDelegate, UIScrollViewDelegate>: all members optional.
	[Protocol (Name = "MelleVexInboxMessagesDelegate")]
	public interface IMelleVexInboxMessagesDelegate : INativeObject, IDisposable {
	}

	// @protocol MelleVexLocationDelegate <NSObject>
	[Protocol (Name = "MelleVexLocationDelegate")]
	public interface IMelleVexLocationDelegate : INativeObject, IDisposable {
		// -(BOOL)quaneno_shouldShowLocationMessage:(NSDictionary<NSString *,id> * _Nonnull)message forRegion:(NSDictionary * _Nonnull)region;
		[Export ("quaneno_shouldShowLocationMessage:forRegion:")]
		bool ShouldShowLocationMessageForRegion (NSDictionary<NSString, NSObject> message, NSDictionary region);
	}

	// @protocol MelleVexURLHandlingDelegate <NSObject>
	[Protocol (Name = "MelleVexURLHandlingDelegate")]
	public interface IMelleVexURLHandlingDelegate : INativeObject, IDisposable {
		// @required -(void)quaneno_handleURL:(NSURL * _Nonnull)url type:(NSString * _Nonnull)type;
		[Export ("quaneno_handleURL:type:")]
		void HandleURL (NSUrl url, string type);
	}
}

namespace MELLEVEX {
	// @protocol _TtP7MELLEVEX10Subscriber_ (ApiDefinition.WrappedRequests.cs): a module that receives the event
	// bus's messages (MelleVexEventBus.Subscribe).
	[Protocol (Name = "_TtP7MELLEVEX10Subscriber_")]
	public interface ISubscriber : INativeObject, IDisposable {
		// @required -(void)receiveWithMessage:(MelleVexMessage * _Nonnull)message;
		[Export ("receiveWithMessage:")]
		void Receive (MelleVexMessage message);

		// @required @property (readonly, nonatomic) enum MelleVexModuleName name;
		MelleVexModuleName Name { [Export ("name")] get; }
	}
}
