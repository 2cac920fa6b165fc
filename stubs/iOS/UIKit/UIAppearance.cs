// Stand-in for UIKit.UIAppearance (iOS SDK): the appearance proxy of a view class. The settings made
// through a proxy are kept by the proxy's handle (one per class, trait set and containers).
using System.Collections.Concurrent;
using Foundation;
using ObjCRuntime;

namespace UIKit {
	[Register ("UIAppearance", true)]
	public class UIAppearance : NSObject {
		static readonly ConcurrentDictionary<string, IntPtr> proxies = new ();

		protected internal UIAppearance (NativeHandle handle) : base (handle) { }
		public UIAppearance (IntPtr handle) : base (new NativeHandle (handle)) { }

		static IntPtr Proxy (string key) => proxies.GetOrAdd (key, _ => Runtime.AllocateFakeHandleForNative ());

		/// <summary>The proxy of class <paramref name="class_ptr"/> inside the given containers.</summary>
		public static IntPtr GetAppearance (IntPtr class_ptr, params Type [] whenFoundIn) =>
			Proxy (class_ptr + "|" + string.Join (",", (whenFoundIn ?? Array.Empty<Type> ()).Select (t => t.FullName)));

		public static IntPtr GetAppearance (IntPtr class_ptr, UITraitCollection traits) =>
			Proxy (class_ptr + "|" + traits?.Description);

		public static IntPtr GetAppearance (IntPtr class_ptr, UITraitCollection traits, params Type [] whenFoundIn) =>
			Proxy (class_ptr + "|" + traits?.Description + "|" + string.Join (",", (whenFoundIn ?? Array.Empty<Type> ()).Select (t => t.FullName)));
	}
}
