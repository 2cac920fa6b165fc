// Stand-in for CoreAnimation.CABasicAnimation (iOS SDK): an animation of one key path between two values.
using Foundation;
using ObjCRuntime;

namespace CoreAnimation {
	[Register ("CABasicAnimation", true)]
	public class CABasicAnimation : CAAnimation {
		public CABasicAnimation () { }
		protected CABasicAnimation (NSObjectFlag t) : base (t) { }
		protected internal CABasicAnimation (NativeHandle handle) : base (handle) { }

		public static CABasicAnimation FromKeyPath (string path) => new CABasicAnimation { KeyPath = path };

		public virtual string KeyPath { get; set; }
		public virtual NSObject From { get; set; }
		public virtual NSObject To { get; set; }
		public virtual NSObject By { get; set; }
	}
}
