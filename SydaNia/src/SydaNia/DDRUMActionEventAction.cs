using Foundation;
using ObjCRuntime;

namespace SydaNia {
	// @interface DDRUMActionEventAction : NSObject
	[BaseType (typeof(NSObject), Name="_TtC11SydaNia22DDRUMActionEventAction")]
	[DisableDefaultCtor]
	interface DDRUMActionEventAction {
		// @property (nonatomic, strong) NSString * _Nonnull id;
		[Export ("id")]
		string Id { get; }

		// @property (nonatomic) DDRUMActionEventActionActionType type;
		[Export ("type")]
		DDRUMActionEventActionActionType Type { get; }

		// @property (nonatomic, strong) DDRUMActionEventActionCrash * _Nullable crash;
		[NullAllowed, New, Export ("crash", ArgumentSemantic.Strong)]
		DDRUMActionEventActionCrash Crash { get; }

		// @property (nonatomic, strong) DDRUMActionEventActionError * _Nullable error;
		[NullAllowed, New, Export ("error", ArgumentSemantic.Strong)]
		DDRUMActionEventActionError Error { get; }

		// @property (nonatomic, strong) DDRUMActionEventActionFrustration * _Nullable frustration;
		[NullAllowed, New, Export ("frustration", ArgumentSemantic.Strong)]
		DDRUMActionEventActionFrustration Frustration { get; }

		// @property (nonatomic, strong) NSNumber * _Nullable loadingTime;
		[NullAllowed, New, Export ("loadingTime", ArgumentSemantic.Strong)]
		NSNumber LoadingTime { get; }

		// @property (nonatomic, strong) DDRUMActionEventActionLongTask * _Nullable longTask;
		[NullAllowed, New, Export ("longTask", ArgumentSemantic.Strong)]
		DDRUMActionEventActionLongTask LongTask { get; }

		// @property (nonatomic, strong) DDRUMActionEventActionResource * _Nullable resource;
		[NullAllowed, New, Export ("resource", ArgumentSemantic.Strong)]
		DDRUMActionEventActionResource Resource { get; }

		// @property (nonatomic, strong) DDRUMActionEventActionTarget * _Nullable target;
		[NullAllowed, New, Export ("target", ArgumentSemantic.Strong)]
		DDRUMActionEventActionTarget Target { get; }
	}
}
