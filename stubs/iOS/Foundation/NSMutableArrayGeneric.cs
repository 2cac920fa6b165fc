// Stand-in for Foundation.NSMutableArray<TValue> (iOS SDK): the typed view of an NSMutableArray.
using ObjCRuntime;

namespace Foundation {
	[Register ("NSMutableArray", SkipRegistration = true)]
	public sealed class NSMutableArray<TValue> : NSMutableArray, IEnumerable<TValue> where TValue : class, INativeObject {
		public NSMutableArray () { }
		public NSMutableArray (nuint capacity) : base (capacity) { }
		public NSMutableArray (params TValue [] values) { foreach (var v in values ?? Array.Empty<TValue> ()) Add (v); }
		internal NSMutableArray (NativeHandle handle) : base (handle) { }

		public TValue this [nuint index] {
			get => items [(int) index] as TValue;
			set => items [(int) index] = (value as NSObject) ?? NSNull.Null;
		}

		public void Add (TValue obj) => base.Add (obj as NSObject);
		public void Insert (TValue obj, nint index) => base.Insert (obj as NSObject, index);
		public bool Contains (TValue obj) => items.Contains (obj as NSObject);
		/// <summary>
		/// Not found gives nuint.MaxValue here; iOS gives NSNotFound (NSIntegerMax).
		/// </summary>
		public nuint IndexOf (TValue obj) { int i = items.IndexOf (obj as NSObject); return i < 0 ? nuint.MaxValue : (nuint) i; }

		public new IEnumerator<TValue> GetEnumerator () => items.OfType<TValue> ().GetEnumerator ();
	}
}
