// Stand-in for Foundation.NSThread (iOS SDK): which thread is the main one (the main loop's).
using ObjCRuntime;

namespace Foundation {
	[Register ("NSThread", true)]
	public class NSThread : NSObject {
		NSThread () : base (NSObjectFlag.Empty) { InitializeHandle (NativeHandle.Zero, "init"); }
		protected internal NSThread (NativeHandle handle) : base (handle) { }

		public static bool IsMain => MainLoop.IsMainThread;
		public static NSThread Current => new NSThread ();
		public static NSThread MainThread { get; } = new NSThread ();
		public virtual bool IsMainThread => ReferenceEquals (this, MainThread) || MainLoop.IsMainThread;

		public static void SleepFor (double secs) => Thread.Sleep (TimeSpan.FromSeconds (secs));
	}
}
