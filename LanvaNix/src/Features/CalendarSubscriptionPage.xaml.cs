/*
 * Shows the calendar subscription screen, binding its XAML to the view model it receives.
 */
using CommunityToolkit.Maui.Behaviors;
using LanvaNix._Common;

namespace LanvaNix.Features;

public partial class CalendarSubscriptionPage : MauiContentPage<CalendarSubscriptionViewModel>
{
	public CalendarSubscriptionPage(CalendarSubscriptionViewModel vm) : base(vm)
	{
		InitializeComponent();
		// Bindings declared in the XAML resolve against this view model.
		BindingContext = vm;
	}
}
