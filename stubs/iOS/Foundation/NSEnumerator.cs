// Stand-in for Foundation.NSEnumerator (iOS SDK): hands out a collection's objects one at a time; a
// collection's own enumerator overrides NextObject.
using ObjCRuntime;

namespace Foundation {
	[Register ("NSEnumerator", true)]
	public class NSEnumerator : NSObject {
		static readonly NativeHandle class_ptr = Class.GetHandle ("NSEnumerator");

		public NSEnumerator () : base (NSObjectFlag.Empty)
		{
			InitializeHandle (NativeHandle.Zero, "init");
		}

		protected NSEnumerator (NSObjectFlag t) : base (t) { }
		protected internal NSEnumerator (NativeHandle handle) : base (handle) { }

		public override NativeHandle ClassHandle => class_ptr;

		/// <summary>The next object, or null when there are no more.</summary>
		public virtual NSObject NextObject () => null;
	}
}
