// Stand-in for UIKit.IUISheetPresentationControllerDetentResolutionContext (iOS SDK): what a custom
// detent's resolver is given to compute its height.
namespace UIKit {
	public interface IUISheetPresentationControllerDetentResolutionContext {
		nfloat MaximumDetentValue { get; }
	}
}
