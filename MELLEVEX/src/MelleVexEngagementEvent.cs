using System.ComponentModel;

using CoreFoundation;
using Foundation;
using ObjCRuntime;

namespace MELLEVEX {
	// @interface MelleVexEngagementEvent : NSObject <MelleVexEvent>
	[BaseType (typeof(NSObject))]
	[DisableDefaultCtor]
	interface MelleVexEngagementEvent : IMelleVexEvent
	{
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
