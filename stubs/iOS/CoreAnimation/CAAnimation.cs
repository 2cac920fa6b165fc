// Stand-in for CoreAnimation.CAAnimation (iOS SDK): an animation's timing; none runs here.
using Foundation;
using ObjCRuntime;

namespace CoreAnimation {
	[Register ("CAAnimation", true)]
	public class CAAnimation : NSObject {
		public CAAnimation () : base (NSObjectFlag.Empty) { InitializeHandle (NativeHandle.Zero, "init"); }
		protected CAAnimation (NSObjectFlag t) : base (t) { }
		protected internal CAAnimation (NativeHandle handle) : base (handle) { }

		public virtual double Duration { get; set; }
		public virtual double BeginTime { get; set; }
		public virtual float RepeatCount { get; set; }
		public virtual bool AutoReverses { get; set; }
		public virtual bool RemovedOnCompletion { get; set; } = true;
		public virtual string FillMode { get; set; }
		public virtual CAMediaTimingFunction TimingFunction { get; set; }
	}

	[Register ("CAMediaTimingFunction", true)]
	public class CAMediaTimingFunction : NSObject {
		CAMediaTimingFunction (string name) : base (NSObjectFlag.Empty) { Name = name; InitializeHandle (NativeHandle.Zero, "functionWithName:"); }
		protected internal CAMediaTimingFunction (NativeHandle handle) : base (handle) { }

		/// <summary>
		/// Keeps only the name, with no timing curve behind it, unlike iOS, where a named function
		/// carries its curve's control points.
		/// </summary>
		public static CAMediaTimingFunction FromName (NSString name) => new CAMediaTimingFunction (name?.ToString ());

		public string Name { get; }
	}
}
