// Stand-in for Foundation.NSDictionary<TKey,TValue> (iOS SDK): the typed view of an immutable NSDictionary.
using ObjCRuntime;

namespace Foundation {
	[Register ("NSDictionary", SkipRegistration = true)]
	public sealed class NSDictionary<TKey, TValue> : NSDictionary
		where TKey : class, INativeObject
		where TValue : class, INativeObject {

		public NSDictionary () { }

		public NSDictionary (TKey key, TValue value) : base (key as NSObject, value as NSObject) { }

		internal NSDictionary (NativeHandle handle) : base (handle) { }

		public NSDictionary (TKey [] keys, TValue [] values) : this ()
		{
			if (keys is null || values is null)
				throw new ArgumentNullException (keys is null ? nameof (keys) : nameof (values));
			if (keys.Length != values.Length)
				throw new ArgumentException ("The number of keys and values differ");
			for (int i = 0; i < keys.Length; i++)
				SetEntry (keys [i] as NSObject, values [i] as NSObject);
		}

		public static NSDictionary<TKey, TValue> FromObjectsAndKeys (TValue [] objects, TKey [] keys)
		{
			if (objects is null || keys is null)
				throw new ArgumentNullException (objects is null ? nameof (objects) : nameof (keys));
			if (objects.Length != keys.Length)
				throw new ArgumentException ("The number of objects and keys differ");
			var d = new NSDictionary<TKey, TValue> ();
			for (int i = 0; i < keys.Length; i++)
				d.SetEntry (keys [i] as NSObject, objects [i] as NSObject);
			return d;
		}

		public TValue ObjectForKey (TKey key) => base.ObjectForKey (key as NSObject) as TValue;

		public TValue this [TKey key] {
			get => ObjectForKey (key);
			set => throw new NotSupportedException ("NSDictionary is immutable");
		}

		public new TKey [] Keys => base.Keys.OfType<TKey> ().ToArray ();
		public new TValue [] Values => base.Values.OfType<TValue> ().ToArray ();
	}
}
