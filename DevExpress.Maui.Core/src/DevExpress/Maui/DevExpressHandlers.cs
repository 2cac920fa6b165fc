/*
 * Queues view-handler registrations made before MAUI's handler collection is available and replays
 * them when MAUI runs its initialize services. TryAddHandler stores element-to-handler pairs in a
 * static dictionary until Initializer.Initialize fetches the collection. After that, calls go
 * straight to the collection. The collection and the queue are static state shared by both.
 */
namespace DevExpress.Maui {
    using System;
    using System.Collections.Generic;
    using Microsoft.Extensions.DependencyInjection;
    using Microsoft.Maui;
    using Microsoft.Maui.Hosting;
    internal static class DevExpressHandlers {
        static IMauiHandlersCollection HandlersCollection;
        static readonly Dictionary<Type, Type> PendingHandlers = new Dictionary<Type, Type>();
        public static void TryAddHandler<TElement, THandler>()
            where TElement : IView
            where THandler : IViewHandler {
            // If the same element type is registered twice before initialization, only the last
            // handler is kept, because the dictionary entry is overwritten.
            if (HandlersCollection == null)
                PendingHandlers[typeof(TElement)] = typeof(THandler);
            else
                HandlersCollection.TryAddHandler<TElement, THandler>();
        }
        internal class Initializer : IMauiInitializeService {
            public void Initialize(IServiceProvider services) {
                if (HandlersCollection == null)
                    HandlersCollection = services.GetRequiredService<IMauiHandlersFactory>().GetCollection();
                foreach (var item in PendingHandlers)
                    HandlersCollection.TryAddHandler(item.Key, item.Value);
                // Later registrations no longer reach the queue, because the collection field is
                // now set.
                PendingHandlers.Clear();
            }
        }
    }
}
