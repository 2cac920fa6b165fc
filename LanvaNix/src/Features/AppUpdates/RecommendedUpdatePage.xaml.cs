/*
 * Page that receives storeVersion through Shell query navigation; closing just pops it, while
 * choosing to update later first saves that version to PreferencesExtensions.StoreVersionChecked.
 */
using LanvaNix.ExtensionMethods;

namespace LanvaNix.Features.AppUpdates;

[QueryProperty(nameof(storeVersion), nameof(storeVersion))]
public partial class RecommendedUpdatePage 
{
    public string storeVersion { get; set; }

    public RecommendedUpdatePage()
    {
        InitializeComponent();
    }
    
    async void CloseButton_OnClicked(object sender, EventArgs e)
    {
        await Navigation.PopAsync();
    }
    
    async void UpdateLater_OnClicked(object sender, EventArgs e)
    {
        PreferencesExtensions.StoreVersionChecked = storeVersion;
        await Navigation.PopAsync();
    }
}
