// Stand-in for Foundation.NSNotification (iOS SDK): a named notification with its sender and user info.
using ObjCRuntime;

namespace Foundation {
	[Register ("NSNotification", true)]
	public class NSNotification : NSObject {
		public NSNotification (NSString name, NSObject obj, NSDictionary userInfo) : base (NSObjectFlag.Empty)
		{
			Name = name ?? throw new ArgumentNullException (nameof (name));
			Object = obj;
			UserInfo = userInfo;
			InitializeHandle (NativeHandle.Zero, "initWithName:object:userInfo:");
		}

		/// <summary>
		/// From a handle, Name, Object and UserInfo stay null here, unlike the real class.
		/// </summary>
		protected internal NSNotification (NativeHandle handle) : base (handle) { }

		public static NSNotification FromName (string name, NSObject obj = null, NSDictionary userInfo = null) => new NSNotification (new NSString (name), obj, userInfo);

		public virtual NSString Name { get; }
		public virtual NSObject Object { get; }
		public virtual NSDictionary UserInfo { get; }

		public override string Description => $"NSConcreteNotification {{name = {Name}}}";
	}
}
