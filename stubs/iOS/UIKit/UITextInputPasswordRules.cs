// Stand-in for UIKit.UITextInputPasswordRules (iOS SDK): password rules in the descriptor format.
using Foundation;
using ObjCRuntime;

namespace UIKit {
	[Register ("UITextInputPasswordRules", true)]
	public class UITextInputPasswordRules : NSObject {
		UITextInputPasswordRules (string descriptor) : base (NSObjectFlag.Empty)
		{
			PasswordRulesDescriptor = descriptor;
			InitializeHandle (NativeHandle.Zero, "passwordRulesWithDescriptor:");
		}

		protected internal UITextInputPasswordRules (NativeHandle handle) : base (handle) { }

		public static UITextInputPasswordRules Create (string passwordRulesDescriptor) => new UITextInputPasswordRules (passwordRulesDescriptor ?? throw new ArgumentNullException (nameof (passwordRulesDescriptor)));

		public virtual string PasswordRulesDescriptor { get; }
	}
}
