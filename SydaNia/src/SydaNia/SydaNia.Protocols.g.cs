namespace SydaNia {
	// Protocol interfaces the bound classes and wrappers implement (IDD...), with their required
	// members, as the generator makes them.

	// @protocol DDUIKitRUMViewsPredicate: decides which view controllers become RUM views.
	[global::Foundation.Protocol (Name = "_TtP11SydaNia24DDUIKitRUMViewsPredicate_", WrapperType = typeof (DDUIKitRUMViewsPredicateWrapper))]
	public interface IDDUIKitRUMViewsPredicate : global::ObjCRuntime.INativeObject, global::System.IDisposable {
		[global::Foundation.Export ("rumViewFor:")]
		global::SydaNia.DDRUMView RumViewFor (global::UIKit.UIViewController viewController);
	}

	// @protocol DDUIKitRUMActionsPredicate: decides which taps on views become RUM actions.
	[global::Foundation.Protocol (Name = "_TtP11SydaNia26DDUIKitRUMActionsPredicate_", WrapperType = typeof (DDUIKitRUMActionsPredicateWrapper))]
	public interface IDDUIKitRUMActionsPredicate : global::ObjCRuntime.INativeObject, global::System.IDisposable {
		[global::Foundation.Export ("rumActionWithTargetView:")]
		global::SydaNia.DDRUMAction RumActionWithTargetView (global::UIKit.UIView targetView);
	}

	// @protocol DDUITouchRUMActionsPredicate: the touch-based form of the actions predicate; its
	// member is the one DDUIKitRUMActionsPredicate declares.
	[global::Foundation.Protocol (Name = "_TtP11SydaNia28DDUITouchRUMActionsPredicate_")]
	public interface IDDUITouchRUMActionsPredicate : global::ObjCRuntime.INativeObject, global::System.IDisposable {
	}

	// @protocol DDDataEncryption: encrypts the data the SDK keeps on disk.
	[global::Foundation.Protocol (Name = "_TtP11SydaNia16DDDataEncryption_", WrapperType = typeof (DDDataEncryptionWrapper))]
	public interface IDDDataEncryption : global::ObjCRuntime.INativeObject, global::System.IDisposable {
		[global::Foundation.Export ("encryptWithData:error:")]
		global::Foundation.NSData EncryptWithData (global::Foundation.NSData data, out global::Foundation.NSError error);

		[global::Foundation.Export ("decryptWithData:error:")]
		global::Foundation.NSData DecryptWithData (global::Foundation.NSData data, out global::Foundation.NSError error);
	}
}
