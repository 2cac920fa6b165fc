using System.ComponentModel;

using CoreFoundation;
using Foundation;
using ObjCRuntime;

namespace MELLEVEX {
	/// <summary>
	/// Model base class for managed types that implement the event protocol. The registered name
	/// must stay fixed, since the native runtime resolves the class by that name.
	/// </summary>
	[Model]
	[Register ("ApiDefinitions__MELLEVEX_MelleVexEvent", false)]
	[Protocol]
	[BaseType (typeof(NSObject))]
	interface MelleVexEvent : IMelleVexEvent
	{
		// @property (nonatomic, copy) NSDictionary<NSString *,id> * _Nullable attributes;
		[NullAllowed, Export ("attributes", ArgumentSemantic.Copy)]
		new NSDictionary<NSString, NSObject> Attributes { get; }

		// @property (readonly, nonatomic) enum MelleVexEventCategory category;
		[Export ("category")]
		new MelleVexEventCategory Category { get; }

		// @property (readonly, nonatomic, strong) NSString * _Nonnull id;
		[Export ("id")]
		new string Id { get; }

		// @property (readonly, nonatomic, strong) NSString * _Nonnull name;
		[Export ("name")]
		new string Name { get; }
	}
}
