using Foundation;
using ObjCRuntime;

namespace MELLEVEX {
	// @interface MelleVexEventBus : NSObject
	[BaseType (typeof(NSObject))]
	[DisableDefaultCtor]
	interface MelleVexEventBus
	{
		// +(void)publishWithProducer:(MelleVexMessageProducer)producer event:(id<MelleVexEvent> _Nonnull)event;
		[Static]
		[Export ("publishWithProducer:event:")]
		void Publish (MelleVexMessageProducer producer, IMelleVexEvent @event);

		// +(void)publishToTarget:(MelleVexModuleName)target producer:(MelleVexMessageProducer)producer event:(id<MelleVexEvent> _Nonnull)event;
		[Static]
		[Export ("publishToTarget:producer:event:")]
		void PublishToTarget (MelleVexModuleName target, MelleVexMessageProducer producer, IMelleVexEvent @event);

		// +(void)subscribeWithSubscriber:(id<MelleVexMessageSubscriber> _Nonnull)subscriber;
		[Static]
		[Export ("subscribeWithSubscriber:")]
		void Subscribe (ISubscriber subscriber);

		// +(void)unsubscribeWithSubscriber:(id<MelleVexMessageSubscriber> _Nonnull)subscriber;
		[Static]
		[Export ("unsubscribeWithSubscriber:")]
		void Unsubscribe (ISubscriber subscriber);
	}
}
