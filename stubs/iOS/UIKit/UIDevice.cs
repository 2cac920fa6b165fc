// Stand-in for UIKit.UIDevice (iOS SDK): the device, an iPhone with iOS 17.0.
using Foundation;
using ObjCRuntime;

namespace UIKit {
	[Register ("UIDevice", true)]
	public class UIDevice : NSObject {
		static readonly Version systemVersion = new Version (17, 0);

		UIDevice () : base (NSObjectFlag.Empty) { InitializeHandle (NativeHandle.Zero, "currentDevice"); }
		protected internal UIDevice (NativeHandle handle) : base (handle) { }

		public static UIDevice CurrentDevice { get; } = new UIDevice ();

		public virtual string SystemName => "iOS";
		public virtual string SystemVersion => systemVersion.ToString ();
		public virtual string Model => "iPhone";
		public virtual string LocalizedModel => "iPhone";
		public virtual string Name => Environment.MachineName;
		public virtual UIUserInterfaceIdiom UserInterfaceIdiom => UIUserInterfaceIdiom.Phone;
		public virtual NSUuid IdentifierForVendor { get; } = new NSUuid ();
		public virtual bool BatteryMonitoringEnabled { get; set; }
		/// <summary>
		/// This stays -1 even with monitoring enabled; UIKit gives -1 only while monitoring is off
		/// or the state is unknown.
		/// </summary>
		public virtual float BatteryLevel => -1;

		/// <summary>True when the device's iOS version is at least <paramref name="major"/>.<paramref name="minor"/>.</summary>
		public bool CheckSystemVersion (int major, int minor) => systemVersion >= new Version (major, minor);
	}

	public enum UIUserInterfaceIdiom : long {
		Unspecified = -1,
		Phone = 0,
		Pad = 1,
		TV = 2,
		CarPlay = 3,
		Mac = 5,
	}
}
