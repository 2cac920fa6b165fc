using System;
using ObjCRuntime;
using CoreMedia;
using CoreGraphics;
using Foundation;
using UIKit;
using CoreLocation;
using CoreAnimation;
using ModelIO;

namespace SydaNia {
	// @interface DDRUMErrorEventError : NSObject
	[BaseType (typeof(NSObject), Name = "_TtC11SydaNia20DDRUMErrorEventError")]
	[DisableDefaultCtor]
	interface DDRUMErrorEventError {
		// @property (readonly, nonatomic, copy) NSArray<DDRUMErrorEventError_BinaryImages *> * _Nullable binaryImages __attribute__((visibility("default")));
		[Export ("binaryImages", ArgumentSemantic.Copy)]
		[NullAllowed]
		DDRUMErrorEventErrorBinaryImages[] BinaryImages { get; }

		// @property (readonly, nonatomic) enum DDRUMErrorEventErrorCategory category __attribute__((visibility("default")));
		[Export ("category")]
		DDRUMErrorEventErrorCategory Category { get; }

		// @property (nonatomic, copy) NSArray<DDRUMErrorEventError_Causes *> * _Nullable causes __attribute__((visibility("default")));
		[Export ("causes", ArgumentSemantic.Copy)]
		[NullAllowed]
		DDRUMErrorEventErrorCauses[] Causes { get; set; }

		// @property (readonly, nonatomic, strong) DDRUMErrorEventError_CSP * _Nullable csp __attribute__((visibility("default")));
		[Export ("csp", ArgumentSemantic.Strong)]
		[NullAllowed]
		DDRUMErrorEventErrorCSP Csp { get; }

		// @property (nonatomic, copy) NSString * _Nullable fingerprint __attribute__((visibility("default")));
		[Export ("fingerprint")]
		[NullAllowed]
		string Fingerprint { get; set; }

		// @property (readonly, nonatomic) enum DDRUMErrorEventErrorHandling handling __attribute__((visibility("default")));
		[Export ("handling")]
		DDRUMErrorEventErrorHandling Handling { get; }

		// @property (readonly, nonatomic, copy) NSString * _Nullable handlingStack __attribute__((visibility("default")));
		[Export ("handlingStack")]
		[NullAllowed]
		string HandlingStack { get; }

		// @property (readonly, nonatomic, copy) NSString * _Nullable id __attribute__((visibility("default")));
		[Export ("id")]
		[NullAllowed]
		string Id { get; }

		// @property (readonly, nonatomic, strong) NSNumber * _Nullable isCrash __attribute__((visibility("default")));
		[Export ("isCrash", ArgumentSemantic.Strong)]
		[NullAllowed]
		NSNumber IsCrash { get; }

		// @property (nonatomic, copy) NSString * _Nonnull message __attribute__((visibility("default")));
		[Export ("message")]
		string Message { get; set; }

		// @property (readonly, nonatomic, strong) DDRUMErrorEventError_Meta * _Nullable meta __attribute__((visibility("default")));
		[Export ("meta", ArgumentSemantic.Strong)]
		[NullAllowed]
		DDRUMErrorEventErrorMeta Meta { get; }

		// @property (readonly, nonatomic, strong) DDRUMErrorEventError_Resource * _Nullable resource __attribute__((visibility("default")));
		[Export ("resource", ArgumentSemantic.Strong)]
		[NullAllowed]
		DDRUMErrorEventErrorResource Resource { get; }

		// @property (readonly, nonatomic) enum DDRUMErrorEventErrorSource source __attribute__((visibility("default")));
		[Export ("source")]
		DDRUMErrorEventErrorSource Source { get; }

		// @property (readonly, nonatomic) enum DDRUMErrorEventErrorSourceType sourceType __attribute__((visibility("default")));
		[Export ("sourceType")]
		DDRUMErrorEventErrorSourceType SourceType { get; }

		// @property (nonatomic, copy) NSString * _Nullable stack __attribute__((visibility("default")));
		[Export ("stack")]
		[NullAllowed]
		string Stack { get; set; }

		// @property (readonly, nonatomic, copy) NSArray<DDRUMErrorEventError_Threads *> * _Nullable threads __attribute__((visibility("default")));
		[Export ("threads", ArgumentSemantic.Copy)]
		[NullAllowed]
		DDRUMErrorEventErrorThreads[] Threads { get; }

		// @property (readonly, nonatomic, strong) NSNumber * _Nullable timeSinceAppStart __attribute__((visibility("default")));
		[Export ("timeSinceAppStart", ArgumentSemantic.Strong)]
		[NullAllowed]
		NSNumber TimeSinceAppStart { get; }

		// @property (readonly, nonatomic, copy) NSString * _Nonnull type __attribute__((visibility("default")));
		[Export ("type")]
		string Type { get; }

		// @property (readonly, nonatomic, strong) NSNumber * _Nullable wasTruncated __attribute__((visibility("default")));
		[Export ("wasTruncated", ArgumentSemantic.Strong)]
		[NullAllowed]
		NSNumber WasTruncated { get; }
	}

	// @interface DDRUMErrorEventError_BinaryImages : NSObject
	[BaseType (typeof(NSObject), Name = "_TtC11SydaNia32DDRUMErrorEventErrorBinaryImages")]
	[DisableDefaultCtor]
	interface DDRUMErrorEventErrorBinaryImages {
		// @property (readonly, nonatomic, copy) NSString * _Nullable arch __attribute__((visibility("default")));
		[Export ("arch")]
		[NullAllowed]
		string Arch { get; }

		// @property (readonly, nonatomic, strong) NSNumber * _Nullable isSystem __attribute__((visibility("default")));
		[Export ("isSystem", ArgumentSemantic.Strong)]
		[NullAllowed]
		NSNumber IsSystem { get; }

		// @property (readonly, nonatomic, copy) NSString * _Nullable loadAddress __attribute__((visibility("default")));
		[Export ("loadAddress")]
		[NullAllowed]
		string LoadAddress { get; }

		// @property (readonly, nonatomic, copy) NSString * _Nullable maxAddress __attribute__((visibility("default")));
		[Export ("maxAddress")]
		[NullAllowed]
		string MaxAddress { get; }

		// @property (readonly, nonatomic, copy) NSString * _Nonnull name __attribute__((visibility("default")));
		[Export ("name")]
		string Name { get; }

		// @property (readonly, nonatomic, copy) NSString * _Nonnull uuid __attribute__((visibility("default")));
		[Export ("uuid")]
		string Uuid { get; }
	}

	// @interface DDRUMErrorEventError_Causes : NSObject
	[BaseType (typeof(NSObject), Name = "_TtC11SydaNia26DDRUMErrorEventErrorCauses")]
	[DisableDefaultCtor]
	interface DDRUMErrorEventErrorCauses {
		// @property (nonatomic, copy) NSString * _Nonnull message __attribute__((visibility("default")));
		[Export ("message")]
		string Message { get; set; }

		// @property (readonly, nonatomic) enum DDRUMErrorEventError_CausesSource source __attribute__((visibility("default")));
		[Export ("source")]
		DDRUMErrorEventErrorCausesSource Source { get; }

		// @property (nonatomic, copy) NSString * _Nullable stack __attribute__((visibility("default")));
		[Export ("stack")]
		[NullAllowed]
		string Stack { get; set; }

		// @property (readonly, nonatomic, copy) NSString * _Nonnull type __attribute__((visibility("default")));
		[Export ("type")]
		string Type { get; }
	}
}
