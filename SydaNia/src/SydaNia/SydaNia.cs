using System;

using Foundation;
using ObjCRuntime;
using CoreFoundation;
using UIKit;
using Network;
using CoreGraphics;
namespace SydaNia {
	// @interface DDRUMActionEventActionError : NSObject
	[BaseType (typeof(NSObject), Name = "_TtC11SydaNia27DDRUMActionEventActionError")]
	[DisableDefaultCtor]
	interface DDRUMActionEventActionError {
		// @property (readonly, nonatomic) NSNumber * _Nonnull count;
		[Export ("count", ArgumentSemantic.Retain)]
		NSNumber Count { get; }
	}

	// @interface DDRUMActionEventActionFrustration : NSObject
	[BaseType (typeof(NSObject), Name = "_TtC11SydaNia33DDRUMActionEventActionFrustration")]
	[DisableDefaultCtor]
	interface DDRUMActionEventActionFrustration {
		// @property (readonly, nonatomic) NSArray<NSNumber *> * _Nonnull type;
		[Export ("type", ArgumentSemantic.Copy)]
		NSNumber[] Type { get; }
	}

	// @interface DDRUMActionEventActionLongTask : NSObject
	[BaseType (typeof(NSObject), Name = "_TtC11SydaNia30DDRUMActionEventActionLongTask")]
	[DisableDefaultCtor]
	interface DDRUMActionEventActionLongTask {
		// @property (readonly, nonatomic) NSNumber * _Nonnull count;
		[Export ("count", ArgumentSemantic.Retain)]
		NSNumber Count { get; }
	}

	// @interface DDRUMActionEventActionResource : NSObject
	[BaseType (typeof(NSObject), Name = "_TtC11SydaNia30DDRUMActionEventActionResource")]
	[DisableDefaultCtor]
	interface DDRUMActionEventActionResource {
		// @property (readonly, nonatomic) NSNumber * _Nonnull count;
		[Export ("count", ArgumentSemantic.Retain)]
		NSNumber Count { get; }
	}

	// @interface DDRUMActionEventActionTarget : NSObject
	[BaseType (typeof(NSObject), Name = "_TtC11SydaNia28DDRUMActionEventActionTarget")]
	[DisableDefaultCtor]
	interface DDRUMActionEventActionTarget {
		// @property (nonatomic) NSString * _Nonnull name;
		[Export ("name")]
		string Name { get; set; }
	}

	// @interface DDRUMActionEventApplication : NSObject
	[BaseType (typeof(NSObject), Name = "_TtC11SydaNia27DDRUMActionEventApplication")]
	[DisableDefaultCtor]
	interface DDRUMActionEventApplication {
		// @property (readonly, nonatomic) NSString * _Nonnull id;
		[Export ("id")]
		string Id { get; }
	}

	// @interface DDRUMActionEventContainer : NSObject
	[BaseType (typeof(NSObject), Name = "_TtC11SydaNia25DDRUMActionEventContainer")]
	[DisableDefaultCtor]
	interface DDRUMActionEventContainer {
		// @property (readonly, nonatomic) enum Source source;
		[Export ("source")]
		DDRUMActionEventContainerSource Source { get; }

		// @property (readonly, nonatomic) DDRUMActionEventContainerView * _Nonnull view;
		[Export ("view", ArgumentSemantic.Retain)]
		DDRUMActionEventContainerView View { get; }
	}

	// @interface DDRUMActionEventContainerView : NSObject
	[BaseType (typeof(NSObject), Name = "_TtC11SydaNia29DDRUMActionEventContainerView")]
	[DisableDefaultCtor]
	interface DDRUMActionEventContainerView {
		// @property (readonly, nonatomic) NSString * _Nonnull id;
		[Export ("id")]
		string Id { get; }
	}

	// @interface DDRUMActionEventDD : NSObject
	[BaseType (typeof(NSObject), Name = "_TtC11SydaNia18DDRUMActionEventDD")]
	[DisableDefaultCtor]
	interface DDRUMActionEventDD {
		// @property (readonly, nonatomic) DDRUMActionEventDDAction * _Nonnull action;
		[Export ("action", ArgumentSemantic.Retain)]
		DDRUMActionEventDDAction Action { get; }

		// @property (readonly, nonatomic) NSString * _Nonnull browserSdkVersion;
		[Export ("browserSdkVersion")]
		string BrowserSdkVersion { get; }

		// @property (readonly, nonatomic) DDRUMActionEventDDConfiguration * _Nonnull configuration;
		[Export ("configuration", ArgumentSemantic.Retain)]
		DDRUMActionEventDDConfiguration Configuration { get; }

		// @property (readonly, nonatomic) NSNumber * _Nonnull formatVersion;
		[Export ("formatVersion", ArgumentSemantic.Retain)]
		NSNumber FormatVersion { get; }

		// @property (readonly, nonatomic) DDRUMActionEventDDSession * _Nonnull session;
		[Export ("session", ArgumentSemantic.Retain)]
		DDRUMActionEventDDSession Session { get; }
	}

	// @interface DDRUMActionEventDDAction : NSObject
	[BaseType (typeof(NSObject), Name = "_TtC11SydaNia24DDRUMActionEventDDAction")]
	[DisableDefaultCtor]
	interface DDRUMActionEventDDAction {
		// @property (readonly, nonatomic) DDRUMActionEventDDActionPosition * _Nonnull position;
		[Export ("position", ArgumentSemantic.Retain)]
		DDRUMActionEventDDActionPosition Position { get; }

		// @property (readonly, nonatomic) DDRUMActionEventDDActionTarget * _Nonnull target;
		[Export ("target", ArgumentSemantic.Retain)]
		DDRUMActionEventDDActionTarget Target { get; }
	}

	// @interface DDRUMActionEventDDActionPosition : NSObject
	[BaseType (typeof(NSObject), Name = "_TtC11SydaNia32DDRUMActionEventDDActionPosition")]
	[DisableDefaultCtor]
	interface DDRUMActionEventDDActionPosition {
		// @property (readonly, nonatomic) NSNumber * _Nonnull x;
		[Export ("x", ArgumentSemantic.Retain)]
		NSNumber X { get; }

		// @property (readonly, nonatomic) NSNumber * _Nonnull y;
		[Export ("y", ArgumentSemantic.Retain)]
		NSNumber Y { get; }
	}
}
