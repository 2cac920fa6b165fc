/*
 * Adds a native UIKit button, centered in a plain UIView, to TestStack; tapping it forces a new
 * ViewController to load its view, then invalidates Layout's measure and arrange.
 */
using LanvaNix._Common;
using UIKit;

namespace LanvaNix.Features;

[XamlFilePath("Features/TeamMessages/TeamMessagesPage.xaml")]
public partial class TeamMessagesPage : MauiContentPage<TeamMessagesViewModel> {
	public TeamMessagesPage( TeamMessagesViewModel viewModel ) : base( viewModel ) {
		InitializeComponent();

		var button = new UIButton();
		button.SetTitle("Core API Code in iOS", UIControlState.Normal);
		button.SetTitleColor(UIColor.White, UIControlState.Normal);
		// Off so the anchor constraints below size the button instead of its autoresizing mask.
		button.TranslatesAutoresizingMaskIntoConstraints = false;

		button.TouchUpInside += Button_TouchUpInside;

		var view = new UIView();
		view.AddSubview(button);

		// The button stays 400 by 50 and centered in the container, whatever size TestStack gives
		// the container.
		NSLayoutConstraint.ActivateConstraints([
			button.CenterXAnchor.ConstraintEqualTo(view.CenterXAnchor),
			button.CenterYAnchor.ConstraintEqualTo(view.CenterYAnchor),
			button.WidthAnchor.ConstraintEqualTo(400),
			button.HeightAnchor.ConstraintEqualTo(50),
		]);

		TestStack.Children.Add(view.ToView());
	}

	private void Button_TouchUpInside(object sender, EventArgs e) {
		var viewController = new ViewController();
		_ = viewController.View; // loading xib from the base project
		Layout.InvalidateMeasure();
		Layout.InvalidateArrange();
	}
}
