// Stand-in for Foundation.NSUuid (iOS SDK): a UUID.
using ObjCRuntime;

namespace Foundation {
	[Register ("NSUUID", true)]
	public class NSUuid : NSObject {
		readonly Guid value;

		public NSUuid () : this (Guid.NewGuid ()) { }
		public NSUuid (string str) : this (Guid.Parse (str ?? throw new ArgumentNullException (nameof (str)))) { }
		NSUuid (Guid value) : base (NSObjectFlag.Empty) { this.value = value; InitializeHandle (NativeHandle.Zero, "init"); }
		/// <summary>
		/// Made from a handle, it holds no native value here, unlike the real NSUuid.
		/// </summary>
		protected internal NSUuid (NativeHandle handle) : base (handle) { }

		public string AsString () => value.ToString ().ToUpperInvariant ();
		public byte [] GetBytes () => value.ToByteArray ();

		public override string Description => AsString ();
		public override bool Equals (object obj) => obj is NSUuid u && u.value == value;
		public override int GetHashCode () => value.GetHashCode ();
	}
}
