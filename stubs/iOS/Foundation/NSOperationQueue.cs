// Stand-in for Foundation.NSOperationQueue (iOS SDK): the main queue runs work on the main loop, others on the thread pool.
using ObjCRuntime;

namespace Foundation {
	[Register ("NSOperationQueue", true)]
	public class NSOperationQueue : NSObject {
		readonly bool isMain;

		public NSOperationQueue () : base (NSObjectFlag.Empty) { InitializeHandle (NativeHandle.Zero, "init"); }
		NSOperationQueue (bool isMain) : this () { this.isMain = isMain; }
		protected internal NSOperationQueue (NativeHandle handle) : base (handle) { }

		public static NSOperationQueue MainQueue { get; } = new NSOperationQueue (true);
		public static NSOperationQueue CurrentQueue => MainLoop.IsMainThread ? MainQueue : null;

		public virtual void AddOperation (Action operation)
		{
			if (operation is null)
				throw new ArgumentNullException (nameof (operation));
			if (isMain)
				MainLoop.Post (operation);
			else
				Task.Run (operation);
		}
	}
}
