// Stand-in for Foundation.NSSet (iOS SDK): an immutable set of distinct objects, in insertion order.
using System.Collections;
using ObjCRuntime;

namespace Foundation {
	[Register ("NSSet", true)]
	public class NSSet : NSObject, IEnumerable {
		static readonly NativeHandle class_ptr = Class.GetHandle ("NSSet");

		/// <summary>
		/// Items keep insertion order here, unlike a native NSSet, whose order is undefined; a set
		/// made from a handle starts empty.
		/// </summary>
		internal readonly List<NSObject> items = new ();

		public NSSet () : base (NSObjectFlag.Empty) { InitializeHandle (NativeHandle.Zero, "init"); }

		public NSSet (params NSObject [] objs) : this ()
		{
			foreach (var o in objs ?? Array.Empty<NSObject> ())
				if (o is not null && !items.Contains (o))
					items.Add (o);
		}

		protected NSSet (NSObjectFlag t) : base (t) { }
		protected internal NSSet (NativeHandle handle) : base (handle) { }

		public override NativeHandle ClassHandle => class_ptr;

		public nuint Count => (nuint) items.Count;

		public bool Contains (NSObject obj) => obj is not null && items.Contains (obj);

		public NSObject AnyObject => items.FirstOrDefault ();

		public T [] ToArray<T> () where T : class, INativeObject => items.OfType<T> ().ToArray ();

		public IEnumerator<NSObject> GetEnumerator () => items.GetEnumerator ();
		IEnumerator IEnumerable.GetEnumerator () => GetEnumerator (); // non-generic only, so NSSet<T> has a single IEnumerable<T>
	}
}
