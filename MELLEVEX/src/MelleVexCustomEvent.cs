using System.ComponentModel;

using CoreFoundation;
using Foundation;
using ObjCRuntime;

namespace MELLEVEX {
	// @interface MelleVexCustomEvent : NSObject <MelleVexEvent>
	[BaseType (typeof(NSObject))]
	[DisableDefaultCtor]
	interface MelleVexCustomEvent : IMelleVexEvent
	{
		// -(instancetype _Nonnull)initWithName:(NSString * _Nonnull)name attributes:(NSDictionary<NSString *,id> * _Nullable)attributes __attribute__((objc_designated_initializer));
		[Export ("initWithName:attributes:")]
		[DesignatedInitializer]
		NativeHandle Constructor (string name, [NullAllowed] NSDictionary<NSString, NSObject> attributes);

		// @property (nonatomic, copy) NSDictionary<NSString *,id> * _Nullable attributes;
		[NullAllowed, Export ("attributes", ArgumentSemantic.Copy)]
		NSDictionary<NSString, NSObject> Attributes { get; }

		// @property (readonly, nonatomic, strong) NSString * _Nonnull id;
		[Export ("id")]
		new string Id { get; }

		// @property (readonly, nonatomic, strong) NSString * _Nonnull name;
		[Export ("name")]
		new string Name { get; }

		// @property (readonly, nonatomic) enum MelleVexEventCategory category;
		[Export ("category")]
		MelleVexEventCategory Category { get; }
	}
}
