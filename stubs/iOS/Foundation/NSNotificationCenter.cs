// Stand-in for Foundation.NSNotificationCenter (iOS SDK): observers registered by name (and sender),
// called on the posting thread when a matching notification is posted.
using ObjCRuntime;

namespace Foundation {
	[Register ("NSNotificationCenter", true)]
	public class NSNotificationCenter : NSObject {
		readonly List<Observer> observers = new ();

		public NSNotificationCenter () : base (NSObjectFlag.Empty) { InitializeHandle (NativeHandle.Zero, "init"); }
		protected internal NSNotificationCenter (NativeHandle handle) : base (handle) { }

		public static NSNotificationCenter DefaultCenter { get; } = new NSNotificationCenter ();

		/// <summary>Calls <paramref name="handler"/> for each notification named <paramref name="aName"/> (any name when null) from <paramref name="fromObject"/> (any sender when null).</summary>
		public NSObject AddObserver (NSString aName, Action<NSNotification> handler, NSObject fromObject = null)
		{
			if (handler is null)
				throw new ArgumentNullException (nameof (handler));
			var token = new Observer (aName?.ToString (), fromObject, handler);
			lock (observers)
				observers.Add (token);
			return token;
		}

		/// <summary>
		/// The queue is ignored, so handlers run on the posting thread; the real center runs them
		/// on the given queue when one is passed.
		/// </summary>
		public NSObject AddObserver (NSString name, Action<NSNotification> action, NSOperationQueue queue) => AddObserver (name, action, (NSObject) null);

		public void RemoveObserver (NSObject observer)
		{
			lock (observers)
				observers.RemoveAll (o => ReferenceEquals (o, observer));
		}

		public void RemoveObservers (IEnumerable<NSObject> keys)
		{
			foreach (var k in keys ?? Array.Empty<NSObject> ())
				RemoveObserver (k);
		}

		public void PostNotification (NSNotification notification)
		{
			if (notification is null)
				throw new ArgumentNullException (nameof (notification));
			Observer [] matching;
			lock (observers)
				matching = observers.Where (o => (o.Name is null || o.Name == notification.Name.ToString ()) && (o.Sender is null || ReferenceEquals (o.Sender, notification.Object))).ToArray ();
			foreach (var o in matching)
				o.Handler (notification);
		}

		public void PostNotificationName (string aName, NSObject anObject) => PostNotification (new NSNotification (new NSString (aName), anObject, null));
		public void PostNotificationName (string aName, NSObject anObject, NSDictionary aUserInfo) => PostNotification (new NSNotification (new NSString (aName), anObject, aUserInfo));
		public void PostNotificationName (NSString aName, NSObject anObject, NSDictionary aUserInfo = null) => PostNotification (new NSNotification (aName, anObject, aUserInfo));

		sealed class Observer : NSObject {
			public Observer (string name, NSObject sender, Action<NSNotification> handler) : base (NSObjectFlag.Empty)
			{
				Name = name;
				Sender = sender;
				Handler = handler;
				InitializeHandle (NativeHandle.Zero, "init");
			}

			public string Name { get; }
			public NSObject Sender { get; }
			public Action<NSNotification> Handler { get; }
		}
	}
}
