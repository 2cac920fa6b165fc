// Stand-in for UIKit.UISheetPresentationController (iOS SDK): the sheet a page-sheet controller is
// presented in: its detents, the selected one and its look, kept as state. Setting the selected
// detent from code does not call the delegate; the user's drags do (UserSelectDetent).
namespace UIKit {
	public class UISheetPresentationController : UIPresentationController {
		UISheetPresentationControllerDetent [] detents = { UISheetPresentationControllerDetent.CreateLargeDetent () };

		public UISheetPresentationController (UIViewController presentedViewController, UIViewController presentingViewController)
			: base (presentedViewController, presentingViewController) { }

		public virtual UISheetPresentationControllerDelegate Delegate { get; set; }
		public virtual UISheetPresentationControllerDetent [] Detents {
			get => detents;
			set => detents = value ?? new UISheetPresentationControllerDetent [0];
		}
		public virtual UISheetPresentationControllerDetentIdentifier SelectedDetentIdentifier { get; set; } = UISheetPresentationControllerDetentIdentifier.Large;
		public virtual UISheetPresentationControllerDetentIdentifier LargestUndimmedDetentIdentifier { get; set; } = UISheetPresentationControllerDetentIdentifier.Unknown;
		public virtual nfloat PreferredCornerRadius { get; set; }
		public virtual bool PrefersGrabberVisible { get; set; }
		public virtual bool PrefersEdgeAttachedInCompactHeight { get; set; }
		public virtual bool WidthFollowsPreferredContentSizeWhenEdgeAttached { get; set; }
		public virtual bool PrefersScrollingExpandsWhenScrolledToEdge { get; set; } = true;

		public virtual void AnimateChanges (Action changes) => changes?.Invoke ();

		/// <summary>The user dragged the sheet to the detent: it is selected and the delegate told.</summary>
		public void UserSelectDetent (UISheetPresentationControllerDetentIdentifier identifier)
		{
			SelectedDetentIdentifier = identifier;
			Delegate?.DidChangeSelectedDetentIdentifier (this);
		}
	}
}
