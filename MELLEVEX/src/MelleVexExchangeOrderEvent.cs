using Foundation;
using ObjCRuntime;

namespace MELLEVEX {
	// @interface MelleVexExchangeOrderEvent : MelleVexOrderEvent
	[BaseType (typeof(MelleVexOrderEvent))]
	interface MelleVexExchangeOrderEvent
	{
		// -(instancetype _Nonnull)initWithOrder:(MelleVexOrder * _Nonnull)order __attribute__((objc_designated_initializer));
		[Export ("initWithOrder:")]
		[DesignatedInitializer]
		NativeHandle Constructor (MelleVexOrder order);
	}
}
