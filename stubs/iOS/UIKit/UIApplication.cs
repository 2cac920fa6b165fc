// Stand-in for UIKit.UIApplication (iOS SDK). Main does the host's part: it makes the application
// and its delegate, sends the launch messages (willFinishLaunching, didFinishLaunching, then
// didBecomeActive) and runs the main-thread loop (Foundation.MainLoop) until the process ends.
using System.Reflection;
using Foundation;
using ObjCRuntime;

namespace UIKit {
	[Register ("UIApplication", true)]
	public class UIApplication : UIResponder {
		static readonly NativeHandle class_ptr = Class.GetHandle ("UIApplication");
		static UIApplication shared;

		readonly List<UIWindow> windows = new ();
		UIWindow keyWindow;

		public static NSString DidFinishLaunchingNotification { get; } = new NSString ("UIApplicationDidFinishLaunchingNotification");
		public static NSString DidBecomeActiveNotification { get; } = new NSString ("UIApplicationDidBecomeActiveNotification");
		public static NSString WillResignActiveNotification { get; } = new NSString ("UIApplicationWillResignActiveNotification");
		public static NSString DidEnterBackgroundNotification { get; } = new NSString ("UIApplicationDidEnterBackgroundNotification");
		public static NSString WillEnterForegroundNotification { get; } = new NSString ("UIApplicationWillEnterForegroundNotification");
		public static NSString WillTerminateNotification { get; } = new NSString ("UIApplicationWillTerminateNotification");
		public static NSString DidReceiveMemoryWarningNotification { get; } = new NSString ("UIApplicationDidReceiveMemoryWarningNotification");

		public static bool CheckForIllegalCrossThreadCalls = true;
		public static bool CheckForEventAndDelegateMismatches = true;

		protected UIApplication () : base (NSObjectFlag.Empty)
		{
			InitializeHandle (NativeHandle.Zero, "init");
		}

		protected UIApplication (NSObjectFlag t) : base (t) { }
		protected internal UIApplication (NativeHandle handle) : base (handle) { }

		public override NativeHandle ClassHandle => class_ptr;

		public static UIApplication SharedApplication => shared ??= new UIApplication ();

		public virtual IUIApplicationDelegate Delegate { get; set; }

		public virtual UIApplicationState ApplicationState { get; private set; } = UIApplicationState.Inactive;

		public virtual UIWindow KeyWindow => keyWindow;
		public virtual UIWindow [] Windows => windows.ToArray ();

		UIWindowScene scene;

		/// <summary>The app's one scene, holding its windows.</summary>
		public virtual NSSet<UIScene> ConnectedScenes => new NSSet<UIScene> (Scene);

		internal UIWindowScene Scene => scene ??= new UIWindowScene ();

		/// <summary>
		/// Does nothing here; UIKit changes the status bar's style.
		/// </summary>
		public virtual void SetStatusBarStyle (UIStatusBarStyle statusBarStyle, bool animated) { }

		internal void SetKeyWindow (UIWindow window)
		{
			if (!windows.Contains (window))
				windows.Add (window);
			keyWindow = window;
		}

		public virtual nint ApplicationIconBadgeNumber { get; set; }
		public virtual bool IdleTimerDisabled { get; set; }
		public virtual bool NetworkActivityIndicatorVisible { get; set; }
		public virtual bool IsRegisteredForRemoteNotifications { get; private set; }

		/// <summary>
		/// There is no push service here: registering fails, and the delegate hears so through
		/// application:didFailToRegisterForRemoteNotificationsWithError:, as on a device without one.
		/// </summary>
		public virtual void RegisterForRemoteNotifications ()
		{
			var app = this;
			MainLoop.Post (() => Send (Delegate, "application:didFailToRegisterForRemoteNotificationsWithError:", "FailedToRegisterForRemoteNotifications",
				app, new NSError (new NSString ("NSCocoaErrorDomain"), 3010, null)));
		}

		public virtual void UnregisterForRemoteNotifications () => IsRegisteredForRemoteNotifications = false;

		/// <summary>No other app can be opened here: nothing handles a URL.</summary>
		public virtual bool CanOpenUrl (NSUrl url) => false;
		public virtual bool OpenUrl (NSUrl url) => false;
		public virtual void OpenUrl (NSUrl url, NSDictionary options, Action<bool> completion) => MainLoop.Post (() => completion?.Invoke (false));
		public virtual Task<bool> OpenUrlAsync (NSUrl url, NSDictionary options) => Task.FromResult (false);

		/// <summary>
		/// Every task gets the fixed identifier 1 here and the expiration handler is never called;
		/// UIKit gives each task its own identifier and calls the handler when background time runs
		/// out.
		/// </summary>
		public virtual nint BeginBackgroundTask (Action expirationHandler) => 1;
		public virtual nint BeginBackgroundTask (string taskName, Action expirationHandler) => 1;
		public virtual void EndBackgroundTask (nint taskId) { }

		public static void EnsureUIThread ()
		{
			// The check is skipped here while MainLoop is not running; Xamarin.iOS checks the
			// thread whenever CheckForIllegalCrossThreadCalls is set.
			if (CheckForIllegalCrossThreadCalls && MainLoop.IsRunning && !MainLoop.IsMainThread)
				throw new UIKitThreadAccessException ();
		}

		public static void Main (string [] args) => Main (args, (Type) null, null);

		public static void Main (string [] args, string principalClassName, string delegateClassName) =>
			Main (args, FindType (principalClassName), FindType (delegateClassName));

		/// <summary>Launches the app and runs its main loop; it does not return.</summary>
		public static void Main (string [] args, Type principalClass, Type delegateClass)
		{
			MainLoop.Attach ();
			if (principalClass is not null && typeof (UIApplication).IsAssignableFrom (principalClass) && principalClass != typeof (UIApplication))
				shared = (UIApplication) Activator.CreateInstance (principalClass, true);
			var app = SharedApplication;
			if (delegateClass is not null)
				app.Delegate = (IUIApplicationDelegate) Activator.CreateInstance (delegateClass, true);
			app.Launch ();
			MainLoop.Run ();
		}

		void Launch ()
		{
			var d = Delegate;
			if (d is not null) {
				// A false answer from WillFinishLaunching ends launching here, skipping
				// FinishedLaunching, the notifications and the Active state; in UIKit that answer
				// only says a launch URL is not handled, and launching goes on.
				if (Send (d, "application:willFinishLaunchingWithOptions:", "WillFinishLaunching", this, null) is false)
					return;
				Send (d, "application:didFinishLaunchingWithOptions:", "FinishedLaunching", this, null);
			}
			NSNotificationCenter.DefaultCenter.PostNotificationName (DidFinishLaunchingNotification, this);
			ApplicationState = UIApplicationState.Active;
			MainLoop.Post (() => {
				if (d is not null)
					Send (d, "applicationDidBecomeActive:", "OnActivated", this);
				NSNotificationCenter.DefaultCenter.PostNotificationName (DidBecomeActiveNotification, this);
			});
		}

		/// <summary>Calls the delegate's method exported as <paramref name="selector"/> (or named <paramref name="name"/>), if it has one.</summary>
		internal static object Send (object target, string selector, string name, params object [] args)
		{
			if (target is null)
				return null;
			var m = FindMethod (target.GetType (), selector, name, args.Length);
			if (m is null)
				return null;
			try {
				return m.Invoke (target, args);
			} catch (TargetInvocationException e) when (e.InnerException is not null) {
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture (e.InnerException).Throw ();
				throw;
			}
		}

		static MethodInfo FindMethod (Type type, string selector, string name, int argCount)
		{
			const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
			MethodInfo byName = null;
			for (var t = type; t is not null && t != typeof (NSObject); t = t.BaseType) {
				foreach (var m in t.GetMethods (flags | BindingFlags.DeclaredOnly)) {
					if (m.GetParameters ().Length != argCount)
						continue;
					var export = m.GetCustomAttribute<ExportAttribute> (true);
					if (export?.Selector == selector)
						return m;
					if (byName is null && m.Name == name)
						byName = m;
				}
			}
			return byName;
		}

		static Type FindType (string name)
		{
			if (string.IsNullOrEmpty (name))
				return null;
			foreach (var asm in AppDomain.CurrentDomain.GetAssemblies ()) {
				Type [] types;
				try {
					types = asm.GetTypes ();
				} catch (ReflectionTypeLoadException e) {
					types = e.Types.Where (t => t is not null).ToArray ();
				}
				foreach (var t in types)
					if (t.FullName == name || t.Name == name || t.GetCustomAttribute<RegisterAttribute> (false)?.Name == name)
						return t;
			}
			throw new InvalidOperationException ($"Class '{name}' not found");
		}
	}

	public class UIKitThreadAccessException : Exception {
		public UIKitThreadAccessException () : base ("UIKit Consistency error: you are calling a UIKit method that can only be invoked from the UI thread.") { }
	}
}
