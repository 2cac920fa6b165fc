// Stand-in for Foundation.NSMutableArray (iOS SDK): a list of objects that can change.
using ObjCRuntime;

namespace Foundation {
	[Register ("NSMutableArray", true)]
	public class NSMutableArray : NSArray {
		static readonly NativeHandle class_ptr = Class.GetHandle ("NSMutableArray");

		public NSMutableArray () { }
		public NSMutableArray (nuint capacity) { }
		protected NSMutableArray (NSObjectFlag t) : base (t) { }
		protected internal NSMutableArray (NativeHandle handle) : base (handle) { }

		public override NativeHandle ClassHandle => class_ptr;

		/// <summary>
		/// Null is stored as NSNull here; native NSMutableArray rejects nil.
		/// </summary>
		public virtual void Add (NSObject obj) => items.Add (obj ?? NSNull.Null);
		public virtual void Insert (NSObject obj, nint index) => items.Insert ((int) index, obj ?? NSNull.Null);
		public virtual void RemoveObject (nint index) => items.RemoveAt ((int) index);
		public virtual void RemoveLastObject () => items.RemoveAt (items.Count - 1);
		public virtual void RemoveAllObjects () => items.Clear ();
		public virtual void ReplaceObject (nint index, NSObject withObject) => items [(int) index] = withObject ?? NSNull.Null;
		public void AddObjects (params NSObject [] source) => items.AddRange ((source ?? Array.Empty<NSObject> ()).Select (o => o ?? NSNull.Null));
	}
}
