// Stand-in for Foundation.NSDecimalNumber (iOS SDK): a decimal number object.
using ObjCRuntime;

namespace Foundation {
	[Register ("NSDecimalNumber", true)]
	public class NSDecimalNumber : NSNumber {
		static readonly NativeHandle class_ptr = Class.GetHandle ("NSDecimalNumber");

		protected internal NSDecimalNumber (NativeHandle handle) : base (handle) { }

		public override NativeHandle ClassHandle => class_ptr;
	}
}
