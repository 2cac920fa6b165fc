// Stand-in for UIKit.UISheetPresentationControllerDetentResolver (iOS SDK): computes a custom
// detent's height.
namespace UIKit {
	public delegate nfloat UISheetPresentationControllerDetentResolver (IUISheetPresentationControllerDetentResolutionContext context);
}
