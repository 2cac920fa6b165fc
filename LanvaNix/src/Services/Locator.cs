/*
 * Resolves registered services through the service provider held by the current
 * MauiUIApplicationDelegate, which is read again on every call.
 */
using System;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui;

namespace LanvaNix.Services
{
    public static class Locator
    {
        public static TService GetService<TService>()
        {
            return Current.GetService<TService>();
        }

        public static IServiceProvider Current => MauiUIApplicationDelegate.Current.Services;
    }
}
