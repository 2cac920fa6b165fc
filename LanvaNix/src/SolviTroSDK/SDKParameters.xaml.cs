/*
 * MAUI page code-behind that loads its XAML, then binds a view model built from the page's
 * navigation.
 */
using System.Diagnostics.CodeAnalysis;
using CommunityToolkit.Maui.Alerts;
using CommunityToolkit.Maui.Core;

namespace SolviTroSDK
{
	public partial class SDKParameters : ContentPage
	{
		public SDKParameters()
		{
			InitializeComponent();
			BindingContext = new SDKParametersViewModel(Navigation);
		}
	}
}
