// Stand-in for Foundation.NSCoder (iOS SDK): an archiver; here it keeps the encoded values by key.
using ObjCRuntime;

namespace Foundation {
	[Register ("NSCoder", true)]
	public class NSCoder : NSObject {
		static readonly NativeHandle class_ptr = Class.GetHandle ("NSCoder");
		readonly Dictionary<string, NSObject> values = new ();

		public NSCoder () : base (NSObjectFlag.Empty) { InitializeHandle (NativeHandle.Zero, "init"); }
		protected NSCoder (NSObjectFlag t) : base (t) { }
		protected internal NSCoder (NativeHandle handle) : base (handle) { }

		public override NativeHandle ClassHandle => class_ptr;

		/// <summary>
		/// Values are kept in memory here, while Foundation's abstract NSCoder leaves encoding to
		/// archiver subclasses.
		/// </summary>
		public virtual void Encode (NSObject obj, string key) => values [key] = obj;
		public virtual NSObject DecodeObject (string key) => values.TryGetValue (key, out var v) ? v : null;
		public virtual bool ContainsKey (string key) => values.ContainsKey (key);
	}
}
