// Stand-in for Foundation.NSArray<TKey> (iOS SDK): the typed view of an immutable NSArray.
using ObjCRuntime;

namespace Foundation {
	[Register ("NSArray", SkipRegistration = true)]
	public sealed class NSArray<TKey> : NSArray, IEnumerable<TKey> where TKey : class, INativeObject {
		public NSArray () { }
		internal NSArray (IEnumerable<NSObject> objects) : base (objects) { }
		/// <summary>
		/// Wrapping a handle gives an empty array here, unlike the real binding.
		/// </summary>
		internal NSArray (NativeHandle handle) : base (handle) { }

		public static NSArray<TKey> FromNSObjects (params TKey [] items) => new NSArray<TKey> ((items ?? Array.Empty<TKey> ()).Cast<NSObject> ());

		public TKey this [nint idx] => items [(int) idx] as TKey;

		public new IEnumerator<TKey> GetEnumerator () => items.OfType<TKey> ().GetEnumerator ();
	}
}
