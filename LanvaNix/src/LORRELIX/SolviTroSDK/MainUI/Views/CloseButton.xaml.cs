/*
 * Close button for the banner and preference-center pop-ups. When binding, it either adopts a
 * CloseButtonViewModel it is given or builds one from the helper data matching OpenView. Tapping
 * it notifies the SDK for that page, flags the vendor and SDK lists to reset, then pops the top
 * pop-up.
 */
using System;
using System.Threading.Tasks;
using CommunityToolkit.Maui.Behaviors;
using MAUI_With_UI.SolviTroSDK.Helpers;
using Mopups.Services;
using LORRELIX.SolviTroSDK.MainUI.ViewModels;
using LORRELIX.SolviTroSDK.MainUI.Models;

namespace LORRELIX.SolviTroSDK.MainUI.Views;
public partial class CloseButton : ContentView
{
    /// <summary>
    /// OpenView is matched against these two values to choose the view model's data and the SDK
    /// call made on close.
    /// </summary>
    private const string BannerPage = "Banner";
    private const string PreferenceCenterPage = "PreferenceCenter";
    public static readonly BindableProperty OpenViewProperty =
    BindableProperty.Create(nameof(OpenView), typeof(string), typeof(CloseButton), string.Empty);
    public CloseButtonViewModel ViewModel;
    public CloseButton()
	{	
	}
    /// <summary>
    /// For an OpenView matching neither page, ViewModel keeps its earlier value, which is null on
    /// the first pass, and that value is assigned as the context.
    /// </summary>
    protected override void OnBindingContextChanged()
    {
        base.OnBindingContextChanged();
        if(this.BindingContext is CloseButtonViewModel contextViewModel)
        {
            ViewModel = contextViewModel;
            InitializeComponent();
            return;
        }
        switch (OpenView)
        {
            case BannerPage:
                ViewModel = new CloseButtonViewModel(TELDANIXHelper.DataForBanner);
                break;
            case PreferenceCenterPage:
                ViewModel = new CloseButtonViewModel(TELDANIXHelper.DataForPreferenceCenter);
                break;
            default:
                break;
        }
        // Setting the context re-enters this method, which builds the tree (building it twice adds
        // the XAML's resources twice, which throws).
        this.BindingContext = ViewModel;
    }
    public string OpenView
    {
        get => (string)GetValue(OpenViewProperty);
        set => SetValue(OpenViewProperty, value);
    }
    /// <summary>
    /// The banner call runs on the thread pool and is not awaited, so the pop can start before it
    /// ends. The preference-center call finishes first.
    /// </summary>
    public async void OnCloseTapped(object sender, EventArgs e)
    {
        if (OpenView == BannerPage)
        {
            Task.Run(async () =>
            {
                SolviTro.CMPSDK.sharedInstance.bannerClose();
                await Task.CompletedTask;
            });
        }
        else if (OpenView == PreferenceCenterPage)
        {
            SolviTro.CMPSDK.sharedInstance.clearOnClose();
        }
        RestartToggleValues();
        
        // close the current pop-up
        await MopupService.Instance.PopAsync();
    }
    /// <summary>
    /// The flags are static, so they reach every vendor and SDK list model.
    /// </summary>
    private void RestartToggleValues()
    {
        VendorsDataModel.RestartVendorListValues = true;
        SdkListDataModel.RestartSdkListValues = true;
    }

    /// <summary>
    /// Runs on each size change, adding a tint behavior whose color is parsed from the view model's
    /// description text color.
    /// </summary>
    void Image_SizeChanged(Object sender, EventArgs e)
    {
        ((Image)sender).Behaviors.Add(new IconTintColorBehavior()
        {
            TintColor = ViewModel.DescriptionTextColor.GetColorFromString()
        });
    }
}
