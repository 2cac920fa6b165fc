// Stand-in for Foundation.NSArray (iOS SDK): an immutable list of objects.
using System.Collections;
using CoreFoundation;
using ObjCRuntime;

namespace Foundation {
	[Register ("NSArray", true)]
	public class NSArray : NSObject, IEnumerable<NSObject> {
		static readonly NativeHandle class_ptr = Class.GetHandle ("NSArray");

		internal readonly List<NSObject> items;

		public NSArray () : this (Array.Empty<NSObject> ()) { }

		internal NSArray (IEnumerable<NSObject> objects) : base (NSObjectFlag.Empty)
		{
			items = new List<NSObject> (objects.Select (o => o ?? NSNull.Null));
			InitializeHandle (NativeHandle.Zero, "initWithArray:");
		}

		protected NSArray (NSObjectFlag t) : base (t) { items = new List<NSObject> (); }
		/// <summary>
		/// An array wrapped from a handle is always empty in this stub, unlike Foundation's
		/// binding, which reads the elements of the native array behind the handle.
		/// </summary>
		protected internal NSArray (NativeHandle handle) : base (handle) { items = new List<NSObject> (); }

		public override NativeHandle ClassHandle => class_ptr;

		public nuint Count => (nuint) items.Count;

		public NativeHandle ValueAt (nuint idx) => items [(int) idx].Handle;

		public T GetItem<T> (nuint index) where T : class, INativeObject => items [(int) index] as T;

		public NSObject this [nint index] => items [(int) index];

		public static NSArray FromNSObjects (params NSObject [] items) => new NSArray (items ?? Array.Empty<NSObject> ());
		public static NSArray FromNSObjects<T> (params T [] items) where T : class, INativeObject => new NSArray ((items ?? Array.Empty<T> ()).Cast<NSObject> ());
		public static NSArray FromNSObjects (IList<NSObject> items) => new NSArray (items ?? Array.Empty<NSObject> ());
		public static NSArray FromObjects (params object [] items) => new NSArray ((items ?? Array.Empty<object> ()).Select (FromObject));
		public static NSArray FromStrings (params string [] items) => new NSArray ((items ?? Array.Empty<string> ()).Select (s => s is null ? (NSObject) NSNull.Null : new NSString (s)));
		public static NSArray FromStrings (IReadOnlyList<string> items) => FromStrings (items?.ToArray ());

		public static T [] ArrayFromHandle<T> (NativeHandle handle) where T : class, INativeObject
		{
			if (handle == IntPtr.Zero)
				return null;
			return Runtime.GetNSObject<NSArray> (handle)?.items.OfType<T> ().ToArray () ?? Array.Empty<T> ();
		}

		public static string [] StringArrayFromHandle (NativeHandle handle)
		{
			if (handle == IntPtr.Zero)
				return null;
			return Runtime.GetNSObject<NSArray> (handle)?.items.Select (o => o is NSNull ? null : o.ToString ()).ToArray () ?? Array.Empty<string> ();
		}

		public static T [] FromArray<T> (NSArray weakArray) where T : NSObject => weakArray?.items.OfType<T> ().ToArray ();

		public T [] ToArray<T> () where T : class, INativeObject => items.OfType<T> ().ToArray ();
		public NSObject [] ToArray () => items.ToArray ();

		public IEnumerator<NSObject> GetEnumerator () => items.GetEnumerator ();
		IEnumerator IEnumerable.GetEnumerator () => GetEnumerator ();

		/// <summary>
		/// The description is on one line here, as in (a, b), while Foundation writes each element
		/// on its own indented line.
		/// </summary>
		public override string Description => "(" + string.Join (", ", items.Select (i => i?.Description)) + ")";
	}
}
