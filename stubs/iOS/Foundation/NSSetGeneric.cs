// Stand-in for Foundation.NSSet<TKey> (iOS SDK): the typed view of an immutable NSSet.
using ObjCRuntime;

namespace Foundation {
	[Register ("NSSet", SkipRegistration = true)]
	public sealed class NSSet<TKey> : NSSet, IEnumerable<TKey> where TKey : class, INativeObject {
		public NSSet () { }

		public NSSet (params TKey [] objs) : base ((objs ?? Array.Empty<TKey> ()).OfType<NSObject> ().ToArray ()) { }

		internal NSSet (NativeHandle handle) : base (handle) { }

		public bool Contains (TKey obj) => base.Contains (obj as NSObject);

		public TKey [] ToArray () => ToArray<TKey> ();

		public new IEnumerator<TKey> GetEnumerator () => items.OfType<TKey> ().GetEnumerator ();
	}
}
