// Stand-in for Foundation.NSDictionary (iOS SDK): an immutable map of keys to objects, in insertion order.
using System.Collections;
using ObjCRuntime;

namespace Foundation {
	[Register ("NSDictionary", true)]
	public class NSDictionary : NSObject, IDictionary<NSObject, NSObject> {
		static readonly NativeHandle class_ptr = Class.GetHandle ("NSDictionary");

		internal readonly List<KeyValuePair<NSObject, NSObject>> entries = new ();

		public NSDictionary () : base (NSObjectFlag.Empty) { InitializeHandle (NativeHandle.Zero, "init"); }

		public NSDictionary (NSObject key, NSObject value) : this () { SetEntry (key, value); }

		public NSDictionary (object key, object value) : this () { SetEntry (FromObject (key), FromObject (value)); }

		public NSDictionary (NSDictionary other) : this ()
		{
			if (other is not null)
				foreach (var kv in other.entries)
					SetEntry (kv.Key, kv.Value);
		}

		protected NSDictionary (NSObjectFlag t) : base (t) { }
		protected internal NSDictionary (NativeHandle handle) : base (handle) { }

		public override NativeHandle ClassHandle => class_ptr;

		internal void SetEntry (NSObject key, NSObject value)
		{
			if (key is null)
				throw new ArgumentNullException (nameof (key));
			// Keys are kept as given in this stub, whereas Foundation stores a copy of each key.
			int i = entries.FindIndex (e => e.Key.Equals (key));
			// A null value becomes NSNull here, where Foundation refuses a nil value with an
			// exception.
			var kv = new KeyValuePair<NSObject, NSObject> (key, value ?? NSNull.Null);
			if (i >= 0)
				entries [i] = kv;
			else
				entries.Add (kv);
		}

		internal bool RemoveEntry (NSObject key) => entries.RemoveAll (e => e.Key.Equals (key)) > 0;

		public static NSDictionary FromObjectsAndKeys (NSObject [] objects, NSObject [] keys) => FromObjectsAndKeys (objects, keys, keys?.Length ?? 0);

		public static NSDictionary FromObjectsAndKeys (object [] objects, object [] keys)
		{
			if (objects is null || keys is null)
				throw new ArgumentNullException (objects is null ? nameof (objects) : nameof (keys));
			if (objects.Length != keys.Length)
				throw new ArgumentException ("The number of objects and keys differ");
			var d = new NSDictionary ();
			for (int i = 0; i < keys.Length; i++)
				d.SetEntry (FromObject (keys [i]), FromObject (objects [i]));
			return d;
		}

		public static NSDictionary FromObjectsAndKeys (NSObject [] objects, NSObject [] keys, nint count)
		{
			if (objects is null || keys is null)
				throw new ArgumentNullException (objects is null ? nameof (objects) : nameof (keys));
			if (objects.Length != keys.Length)
				throw new ArgumentException ("The number of objects and keys differ");
			var d = new NSDictionary ();
			for (int i = 0; i < count; i++)
				d.SetEntry (keys [i], objects [i]);
			return d;
		}

		public static NSDictionary FromObjectAndKey (NSObject obj, NSObject key) => new NSDictionary (key, obj);

		public nuint Count => (nuint) entries.Count;

		public NSObject [] Keys => entries.Select (e => e.Key).ToArray ();
		public NSObject [] Values => entries.Select (e => e.Value).ToArray ();

		public virtual NSObject ObjectForKey (NSObject key) => TryGetValue (key, out var v) ? v : null;

		// Copies get entries of their own, so changing a mutable copy leaves this dictionary as it is.
		public override NSObject Copy () => new NSDictionary (this);
		public override NSObject MutableCopy () => new NSMutableDictionary (this);

		public override NSObject ValueForKey (NSString key) => ObjectForKey (key);

		public bool ContainsKey (NSObject key) => key is not null && entries.Any (e => e.Key.Equals (key));

		public bool TryGetValue (NSObject key, out NSObject value)
		{
			foreach (var e in entries) {
				if (e.Key.Equals (key)) {
					value = e.Value;
					return true;
				}
			}
			value = null;
			return false;
		}

		public virtual NSObject this [NSObject key] {
			get => ObjectForKey (key);
			set => throw new NotSupportedException ("NSDictionary is immutable");
		}

		public virtual NSObject this [string key] {
			get => ObjectForKey (new NSString (key));
			set => throw new NotSupportedException ("NSDictionary is immutable");
		}

		public virtual NSObject this [NSString key] {
			get => ObjectForKey (key);
			set => throw new NotSupportedException ("NSDictionary is immutable");
		}

		ICollection<NSObject> IDictionary<NSObject, NSObject>.Keys => Keys;
		ICollection<NSObject> IDictionary<NSObject, NSObject>.Values => Values;
		int ICollection<KeyValuePair<NSObject, NSObject>>.Count => entries.Count;
		bool ICollection<KeyValuePair<NSObject, NSObject>>.IsReadOnly => !(this is NSMutableDictionary);
		void IDictionary<NSObject, NSObject>.Add (NSObject key, NSObject value) => throw new NotSupportedException ();
		bool IDictionary<NSObject, NSObject>.Remove (NSObject key) => throw new NotSupportedException ();
		void ICollection<KeyValuePair<NSObject, NSObject>>.Add (KeyValuePair<NSObject, NSObject> item) => throw new NotSupportedException ();
		void ICollection<KeyValuePair<NSObject, NSObject>>.Clear () => throw new NotSupportedException ();
		bool ICollection<KeyValuePair<NSObject, NSObject>>.Contains (KeyValuePair<NSObject, NSObject> item) => TryGetValue (item.Key, out var v) && Equals (v, item.Value);
		void ICollection<KeyValuePair<NSObject, NSObject>>.CopyTo (KeyValuePair<NSObject, NSObject> [] array, int arrayIndex) => entries.CopyTo (array, arrayIndex);
		bool ICollection<KeyValuePair<NSObject, NSObject>>.Remove (KeyValuePair<NSObject, NSObject> item) => throw new NotSupportedException ();

		public IEnumerator<KeyValuePair<NSObject, NSObject>> GetEnumerator () => entries.ToList ().GetEnumerator ();
		IEnumerator IEnumerable.GetEnumerator () => GetEnumerator ();

		/// <summary>
		/// The description is one line here, as in {a = 1; b = 2}, while Foundation puts each pair
		/// on its own indented line ending in a semicolon.
		/// </summary>
		public override string Description => "{" + string.Join ("; ", entries.Select (e => e.Key?.Description + " = " + e.Value?.Description)) + "}";
	}
}
