// Stand-in for Foundation.NSLock (iOS SDK): a mutual-exclusion lock.
using ObjCRuntime;

namespace Foundation {
	[Register ("NSLock", true)]
	public class NSLock : NSObject {
		static readonly NativeHandle class_ptr = Class.GetHandle ("NSLock");
		readonly object gate = new ();

		public NSLock () : base (NSObjectFlag.Empty) { InitializeHandle (NativeHandle.Zero, "init"); }
		protected NSLock (NSObjectFlag t) : base (t) { }
		protected internal NSLock (NativeHandle handle) : base (handle) { }

		public override NativeHandle ClassHandle => class_ptr;

		/// <summary>
		/// Monitor lets a thread re-enter; a real NSLock deadlocks instead.
		/// </summary>
		public virtual void Lock () => System.Threading.Monitor.Enter (gate);
		public virtual void Unlock () => System.Threading.Monitor.Exit (gate);
	}
}
