using Foundation;
using ObjCRuntime;

namespace SydaNia {
	// @interface DDRUMActionEventActionCrash : NSObject
	[BaseType (typeof(NSObject), Name="_TtC11SydaNia27DDRUMActionEventActionCrash")]
	[DisableDefaultCtor]
	interface DDRUMActionEventActionCrash {
		// @property (nonatomic, strong) NSNumber * _Nonnull count;
		[Export ("count", ArgumentSemantic.Strong)]
		NSNumber Count { get; }
	}
}
