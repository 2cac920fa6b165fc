// Stand-in for UIKit.UISheetPresentationControllerDetent (iOS SDK): a height a sheet can rest at.
// Large and medium are the system detents; a custom one computes its height with its resolver.
using Foundation;

namespace UIKit {
	public class UISheetPresentationControllerDetent : NSObject {
		UISheetPresentationControllerDetent (UISheetPresentationControllerDetentIdentifier identifier, string customIdentifier, UISheetPresentationControllerDetentResolver resolver)
		{
			Identifier = identifier;
			CustomIdentifier = customIdentifier;
			Resolver = resolver;
		}
		public UISheetPresentationControllerDetentIdentifier Identifier { get; }
		public string CustomIdentifier { get; }
		public UISheetPresentationControllerDetentResolver Resolver { get; }

		public static UISheetPresentationControllerDetent CreateLargeDetent () => new (UISheetPresentationControllerDetentIdentifier.Large, null, null);
		public static UISheetPresentationControllerDetent CreateMediumDetent () => new (UISheetPresentationControllerDetentIdentifier.Medium, null, null);
		public static UISheetPresentationControllerDetent Create (string identifier, UISheetPresentationControllerDetentResolver resolver) =>
			new (UISheetPresentationControllerDetentIdentifier.Unknown, identifier, resolver);

		/// <summary>The detent's height in a container whose largest detent is maximumDetentValue.</summary>
		public nfloat Resolve (IUISheetPresentationControllerDetentResolutionContext context)
		{
			switch (Identifier) {
			case UISheetPresentationControllerDetentIdentifier.Large:
				return context.MaximumDetentValue;
			case UISheetPresentationControllerDetentIdentifier.Medium:
				return context.MaximumDetentValue / 2;
			default:
				return Resolver is null ? context.MaximumDetentValue : Resolver (context);
			}
		}
	}
}
