// Stand-in for UIKit.UIApplicationDelegate (iOS SDK): the app delegate base class.
using Foundation;
using ObjCRuntime;

namespace UIKit {
	[Register ("UIApplicationDelegate", false)]
	[Model]
	public class UIApplicationDelegate : NSObject, IUIApplicationDelegate {
		public UIApplicationDelegate () : base (NSObjectFlag.Empty)
		{
			IsDirectBinding = false;
			InitializeHandle (NativeHandle.Zero, "init");
		}

		protected UIApplicationDelegate (NSObjectFlag t) : base (t) { }
		protected internal UIApplicationDelegate (NativeHandle handle) : base (handle) { }

		[Export ("window")]
		public virtual UIWindow Window { get; set; }

		/// <summary>
		/// The base methods here return the value shown or do nothing; in Xamarin.iOS these model
		/// methods throw You_Should_Not_Call_base_In_This_Method when called through base.
		/// </summary>
		[Export ("application:willFinishLaunchingWithOptions:")]
		public virtual bool WillFinishLaunching (UIApplication application, NSDictionary launchOptions) => true;

		[Export ("application:didFinishLaunchingWithOptions:")]
		public virtual bool FinishedLaunching (UIApplication application, NSDictionary launchOptions) => true;

		[Export ("applicationDidBecomeActive:")]
		public virtual void OnActivated (UIApplication application) { }

		[Export ("applicationWillResignActive:")]
		public virtual void OnResignActivation (UIApplication application) { }

		[Export ("applicationDidEnterBackground:")]
		public virtual void DidEnterBackground (UIApplication application) { }

		[Export ("applicationWillEnterForeground:")]
		public virtual void WillEnterForeground (UIApplication application) { }

		[Export ("applicationWillTerminate:")]
		public virtual void WillTerminate (UIApplication application) { }

		[Export ("application:openURL:options:")]
		public virtual bool OpenUrl (UIApplication app, NSUrl url, NSDictionary options) => false;

		[Export ("application:didRegisterForRemoteNotificationsWithDeviceToken:")]
		public virtual void RegisteredForRemoteNotifications (UIApplication application, NSData deviceToken) { }

		[Export ("application:didFailToRegisterForRemoteNotificationsWithError:")]
		public virtual void FailedToRegisterForRemoteNotifications (UIApplication application, NSError error) { }
	}
}
