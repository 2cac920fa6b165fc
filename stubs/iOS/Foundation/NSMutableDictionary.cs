// Stand-in for Foundation.NSMutableDictionary (iOS SDK).
using ObjCRuntime;

namespace Foundation {
	[Register ("NSMutableDictionary", true)]
	public class NSMutableDictionary : NSDictionary {
		static readonly NativeHandle class_ptr = Class.GetHandle ("NSMutableDictionary");

		public NSMutableDictionary () { }
		public NSMutableDictionary (NSDictionary other) : base (other) { }
		protected NSMutableDictionary (NSObjectFlag t) : base (t) { }
		protected internal NSMutableDictionary (NativeHandle handle) : base (handle) { }

		public override NativeHandle ClassHandle => class_ptr;

		public static new NSMutableDictionary FromObjectsAndKeys (object [] objects, object [] keys) => new NSMutableDictionary (NSDictionary.FromObjectsAndKeys (objects, keys));
		public static new NSMutableDictionary FromObjectsAndKeys (NSObject [] objects, NSObject [] keys) => new NSMutableDictionary (NSDictionary.FromObjectsAndKeys (objects, keys));

		public void Add (NSObject key, NSObject value) => SetEntry (key, value);
		public void SetValueForKey (NSObject value, NSString key) => SetEntry (key, value);
		public void Remove (NSObject key) => RemoveEntry (key);
		public void RemoveObjectForKey (NSObject key) => RemoveEntry (key);
		public void Clear () => entries.Clear ();

		public override NSObject this [NSObject key] {
			get => ObjectForKey (key);
			set => SetEntry (key, value);
		}

		public override NSObject this [string key] {
			get => ObjectForKey (new NSString (key));
			set => SetEntry (new NSString (key), value);
		}

		public override NSObject this [NSString key] {
			get => ObjectForKey (key);
			set => SetEntry (key, value);
		}
	}
}
