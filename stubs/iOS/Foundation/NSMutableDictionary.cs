// Stand-in for Foundation.NSMutableDictionary (iOS SDK).
using ObjCRuntime;

namespace Foundation {
	[Register ("NSMutableDictionary", true)]
	public class NSMutableDictionary : NSDictionary, System.Collections.IDictionary {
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

		// The untyped view that general-purpose code writes through; keys and values are turned into NSObjects.
		object System.Collections.IDictionary.this [object key] {
			get => ObjectForKey (FromObject (key));
			set => SetEntry (FromObject (key), value as NSObject ?? FromObject (value));
		}
		bool System.Collections.IDictionary.IsFixedSize => false;
		bool System.Collections.IDictionary.IsReadOnly => false;
		System.Collections.ICollection System.Collections.IDictionary.Keys => Keys;
		System.Collections.ICollection System.Collections.IDictionary.Values => Values;
		void System.Collections.IDictionary.Add (object key, object value) => SetEntry (FromObject (key), value as NSObject ?? FromObject (value));
		bool System.Collections.IDictionary.Contains (object key) => ContainsKey (FromObject (key));
		void System.Collections.IDictionary.Remove (object key) => RemoveEntry (FromObject (key));
		System.Collections.IDictionaryEnumerator System.Collections.IDictionary.GetEnumerator () =>
			entries.ToDictionary (e => (object) e.Key, e => (object) e.Value).GetEnumerator ();
		int System.Collections.ICollection.Count => entries.Count;
		bool System.Collections.ICollection.IsSynchronized => false;
		object System.Collections.ICollection.SyncRoot => this;
		void System.Collections.ICollection.CopyTo (Array array, int index) =>
			((System.Collections.ICollection) entries.Select (e => new System.Collections.DictionaryEntry (e.Key, e.Value)).ToArray ()).CopyTo (array, index);
	}
}
