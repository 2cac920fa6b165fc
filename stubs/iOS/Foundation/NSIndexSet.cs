// Stand-in for Foundation.NSIndexSet (iOS SDK): an ordered set of indexes.
using ObjCRuntime;

namespace Foundation {
	[Register ("NSIndexSet", true)]
	public class NSIndexSet : NSObject, IEnumerable<nuint> {
		readonly SortedSet<nuint> indexes = new ();

		public NSIndexSet () : base (NSObjectFlag.Empty) { InitializeHandle (NativeHandle.Zero, "init"); }
		public NSIndexSet (nuint index) : this () { indexes.Add (index); }
		public NSIndexSet (int index) : this ((nuint) index) { }
		/// <summary>
		/// From a handle the set holds no indexes here, while the real class reads the native set.
		/// </summary>
		protected internal NSIndexSet (NativeHandle handle) : base (handle) { }

		public static NSIndexSet FromNSRange (NSRange indexRange)
		{
			var s = new NSIndexSet ();
			for (nint i = 0; i < indexRange.Length; i++)
				s.indexes.Add ((nuint) (indexRange.Location + i));
			return s;
		}

		public static NSIndexSet FromArray (int [] items)
		{
			var s = new NSIndexSet ();
			foreach (var i in items ?? Array.Empty<int> ())
				s.indexes.Add ((nuint) i);
			return s;
		}

		public nuint Count => (nuint) indexes.Count;
		public nuint FirstIndex => indexes.Count == 0 ? nuint.MaxValue : indexes.Min;
		public nuint LastIndex => indexes.Count == 0 ? nuint.MaxValue : indexes.Max;
		public bool Contains (nuint index) => indexes.Contains (index);
		public nuint [] ToArray () => indexes.ToArray ();

		public IEnumerator<nuint> GetEnumerator () => indexes.GetEnumerator ();
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator () => GetEnumerator ();
	}
}
