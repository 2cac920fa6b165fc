// Stand-in for UIKit.UIApplicationDelegate_Extensions (iOS SDK): the optional members of the app delegate
// protocol, called on any IUIApplicationDelegate. The delegate answers "window" through its exported property.
using System.Reflection;
using Foundation;

namespace UIKit {
	public static class UIApplicationDelegate_Extensions {
		static PropertyInfo WindowProperty (IUIApplicationDelegate This) =>
			This?.GetType ().GetProperties (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
				.FirstOrDefault (p => p.PropertyType == typeof (UIWindow) &&
					(p.GetCustomAttribute<ExportAttribute> (true)?.Selector == "window" || p.Name == "Window"));

		public static UIWindow GetWindow (this IUIApplicationDelegate This) =>
			WindowProperty (This)?.GetValue (This) as UIWindow;
	}
}
