using Foundation;
using ObjCRuntime;

namespace SydaNia {
	// @interface DDRUMActionEvent : NSObject
	[BaseType (typeof(NSObject), Name="_TtC11SydaNia16DDRUMActionEvent")]
	[DisableDefaultCtor]
	interface DDRUMActionEvent {
		// @property (nonatomic, strong) NSString * _Nullable buildId;
		[NullAllowed, Export ("buildId")]
		string BuildId { get; }

		// @property (nonatomic, strong) NSString * _Nullable buildVersion;
		[NullAllowed, Export ("buildVersion")]
		string BuildVersion { get; }

		// @property (nonatomic, strong) DDRUMActionEventRUMEventAttributes * _Nonnull context;
		[New, Export ("context", ArgumentSemantic.Strong)]
		DDRUMActionEventRUMEventAttributes Context { get; }

		// @property (nonatomic, strong) NSNumber * _Nonnull date;
		[New, Export ("date", ArgumentSemantic.Strong)]
		NSNumber Date { get; }

		// @property (nonatomic, strong) DDRUMActionEventDD * _Nonnull dd;
		[New, Export ("dd", ArgumentSemantic.Strong)]
		DDRUMActionEventDD Dd { get; }

		// @property (nonatomic, strong) DDRUMActionEventRUMDevice * _Nullable device;
		[NullAllowed, New, Export ("device", ArgumentSemantic.Strong)]
		DDRUMActionEventRUMDevice Device { get; }

		// @property (nonatomic, strong) DDRUMActionEventDisplay * _Nullable display;
		[NullAllowed, New, Export ("display", ArgumentSemantic.Strong)]
		DDRUMActionEventDisplay Display { get; }

		// @property (nonatomic, strong) DDRUMActionEventRUMOperatingSystem * _Nullable os;
		[NullAllowed, New, Export ("os", ArgumentSemantic.Strong)]
		DDRUMActionEventRUMOperatingSystem Os { get; }

		// @property (nonatomic, strong) NSString * _Nonnull service;
		[Export ("service")]
		string Service { get; }

		// @property (nonatomic, strong) DDRUMActionEventSession * _Nonnull session;
		[New, Export ("session", ArgumentSemantic.Strong)]
		DDRUMActionEventSession Session { get; }

		// @property (nonatomic) DDRUMActionEventSource source;
		[Export ("source")]
		DDRUMActionEventSource Source { get; }

		// @property (nonatomic, strong) DDRUMActionEventRUMSyntheticsTest * _Nullable synthetics;
		[NullAllowed, New, Export ("synthetics", ArgumentSemantic.Strong)]
		DDRUMActionEventRUMSyntheticsTest Synthetics { get; }

		// @property (nonatomic, strong) NSString * _Nonnull type;
		[Export ("type")]
		string Type { get; }

		// @property (nonatomic, strong) DDRUMActionEventRUMUser * _Nullable usr;
		[NullAllowed, New, Export ("usr", ArgumentSemantic.Strong)]
		DDRUMActionEventRUMUser Usr { get; }

		// @property (nonatomic, strong) NSString * _Nullable version;
		[NullAllowed, Export ("version")]
		string Version { get; }

		// @property (nonatomic, strong) DDRUMActionEventView * _Nonnull view;
		[New, Export ("view", ArgumentSemantic.Strong)]
		DDRUMActionEventView View { get; }

		// @property (nonatomic, strong) DDRUMActionEventAction * _Nonnull action;
		[New, Export ("action", ArgumentSemantic.Strong)]
		DDRUMActionEventAction Action { get; }

		// @property (nonatomic, strong) DDRUMActionEventApplication * _Nullable application;
		[NullAllowed, New, Export ("application", ArgumentSemantic.Strong)]
		DDRUMActionEventApplication Application { get; }

		// @property (nonatomic, strong) DDRUMActionEventRUMCITest * _Nullable ciTest;
		[NullAllowed, New, Export ("ciTest", ArgumentSemantic.Strong)]
		DDRUMActionEventRUMCITest CiTest { get; }

		// @property (nonatomic, strong) DDRUMActionEventRUMConnectivity * _Nullable connectivity;
		[NullAllowed, New, Export ("connectivity", ArgumentSemantic.Strong)]
		DDRUMActionEventRUMConnectivity Connectivity { get; }

		// @property (nonatomic, strong) DDRUMActionEventContainer * _Nullable container;
		[NullAllowed, New, Export ("container", ArgumentSemantic.Strong)]
		DDRUMActionEventContainer Container { get; }
	}
}
