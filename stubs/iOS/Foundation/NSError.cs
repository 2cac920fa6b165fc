// Stand-in for Foundation.NSError (iOS SDK): an error with a domain, a code and user info.
using ObjCRuntime;

namespace Foundation {
	[Register ("NSError", true)]
	public class NSError : NSObject {
		static readonly NativeHandle class_ptr = Class.GetHandle ("NSError");

		public static NSString LocalizedDescriptionKey { get; } = new NSString ("NSLocalizedDescription");
		public static NSString LocalizedFailureReasonErrorKey { get; } = new NSString ("NSLocalizedFailureReason");

		readonly NSString domain;
		readonly nint code;
		readonly NSDictionary userInfo;

		public NSError () : this (new NSString (string.Empty), 0) { }

		public NSError (NSString domain, nint code) : this (domain, code, null) { }

		public NSError (NSString domain, nint code, NSDictionary userInfo) : base (NSObjectFlag.Empty)
		{
			this.domain = domain;
			this.code = code;
			this.userInfo = userInfo ?? new NSDictionary ();
			InitializeHandle (NativeHandle.Zero, "initWithDomain:code:userInfo:");
		}

		/// <summary>
		/// An NSError made from a handle has no domain, code 0 and empty user info here, while the
		/// real class reads all three from the native object.
		/// </summary>
		protected internal NSError (NativeHandle handle) : base (handle) { userInfo = new NSDictionary (); }

		public override NativeHandle ClassHandle => class_ptr;

		public static NSError FromDomain (NSString domain, nint code) => new NSError (domain, code);
		public static NSError FromDomain (NSString domain, nint code, NSDictionary userInfo) => new NSError (domain, code, userInfo);

		public virtual nint Code => code;
		public virtual string Domain => domain?.ToString ();
		public virtual NSDictionary UserInfo => userInfo;

		public virtual string LocalizedDescription =>
			userInfo.ObjectForKey (LocalizedDescriptionKey)?.ToString () ?? $"The operation couldn’t be completed. ({Domain} error {code}.)";

		public virtual string LocalizedFailureReason => userInfo.ObjectForKey (LocalizedFailureReasonErrorKey)?.ToString ();

		public override string Description => LocalizedDescription;
		public override string ToString () => LocalizedDescription;
	}
}
