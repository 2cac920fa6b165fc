// Stand-in for SafariServices.SFSafariViewController (iOS SDK): a view controller that shows a web page, kept as its URL.
using Foundation;
using ObjCRuntime;
using UIKit;

namespace SafariServices {
	[Register ("SFSafariViewController", true)]
	public class SFSafariViewController : UIViewController {
		static readonly NativeHandle class_ptr = Class.GetHandle ("SFSafariViewController");

		public SFSafariViewController (NSUrl url) : base (NSObjectFlag.Empty)
		{
			Url = url;
			InitializeHandle (NativeHandle.Zero, "initWithURL:");
		}

		public override NativeHandle ClassHandle => class_ptr;

		/// <summary>The page the controller shows.</summary>
		public NSUrl Url { get; }
	}
}
