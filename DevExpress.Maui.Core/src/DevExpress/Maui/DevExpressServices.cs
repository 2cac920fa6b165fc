/*
 * Defers image-source service registrations until Initializer.Initialize obtains MAUI's
 * IImageSourceServiceCollection. Before that, TryAddImageSourceService stores image-source-type to
 * service-type pairs, and a later pair for the same image-source type replaces the earlier one.
 * Initialize registers each pending pair as a singleton and empties the queue. After that, calls
 * add services to the collection directly.
 */
namespace DevExpress.Maui {
    using System;
    using System.Collections.Generic;
    using Microsoft.Extensions.DependencyInjection;
    using Microsoft.Maui;
    using Microsoft.Maui.Hosting;
    internal static class DevExpressServices {
        static IImageSourceServiceCollection ImageSourceServiceCollection;
        static readonly Dictionary<Type, Type> PendingServices = new Dictionary<Type, Type>();
        public static void TryAddImageSourceService<TImageSource, TService>()
            where TImageSource : IImageSource
            where TService : class, IImageSourceService<TImageSource> {
            if (ImageSourceServiceCollection == null)
                PendingImageSourceServices[typeof(TImageSource)] = typeof(TService);
            else
                ImageSourceServiceCollection.AddService<TImageSource, TService>();
        }
        static readonly Dictionary<Type, Type> PendingImageSourceServices = new Dictionary<Type, Type>();
        internal class Initializer : IMauiInitializeService {
            public void Initialize(IServiceProvider services) {
                if (ImageSourceServiceCollection == null)
                    ImageSourceServiceCollection = services.GetRequiredService<IImageSourceServiceCollection>();
                foreach (var item in PendingImageSourceServices) {
                    // For a pending key type T, this builds the closed interface
                    // IImageSourceService<T>, so the service is registered under the interface its
                    // generic constraint required.
                    var type = typeof(IImageSourceService<>).MakeGenericType(item.Key);
                    ImageSourceServiceCollection.AddSingleton(type, item.Value);
                }
                PendingImageSourceServices.Clear();
            }
        }
    }
}
