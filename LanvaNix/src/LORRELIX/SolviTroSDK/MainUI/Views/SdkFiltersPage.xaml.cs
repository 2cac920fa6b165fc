using Mopups.Pages;
using Mopups.Services;
using LORRELIX.SolviTroSDK.MainUI.Models;
using LORRELIX.SolviTroSDK.MainUI.ViewModels;

namespace LORRELIX.SolviTroSDK.MainUI.Views;

/// <summary>
/// The filter panel over a list: its options as ticks, apply and cancel. Apply hands the options
/// to the list that opened the panel; cancel puts back the ticks the panel opened with.
/// </summary>
public partial class SdkFiltersPage : PopupPage
{
	public readonly SdkFiltersViewModel ViewModel;
	readonly Action<List<FilterOptionModel>> applyFilters;
	// The options are the list's own objects, so the ticks a cancel undoes are kept here.
	readonly List<FilterOptionModel> selectedOnOpen;

	public SdkFiltersPage(SdkFiltersViewModel vm, Action<List<FilterOptionModel>> applyFilters)
	{
		ViewModel = vm;
		this.applyFilters = applyFilters;
		selectedOnOpen = vm.FilterOptions.Where(f => f.IsSelected).ToList();
		BindingContext = ViewModel;
		InitializeComponent();
		vm.InitialSetup();
	}

	private async void ApplyOnClick(object sender, EventArgs e)
	{
		applyFilters(ViewModel.FilterOptions.ToList());
		await MopupService.Instance.PopAsync();
	}

	private async void CancelOnClick(object sender, EventArgs e)
	{
		foreach (var filter in ViewModel.FilterOptions)
			filter.IsSelected = selectedOnOpen.Contains(filter);
		await MopupService.Instance.PopAsync();
	}
}
