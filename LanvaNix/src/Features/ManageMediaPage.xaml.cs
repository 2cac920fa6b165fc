/*
 * Page for editing media that registers itself as its view model's ViewManager, so the view model
 * can later add a save toolbar button and set the edit title.
 */
using LanvaNix._Common;
using LanvaNix._Common.Http;
using LanvaNix.Services;
using LanvaNix.Services.Abstractions;

namespace LanvaNix.Features;

public partial class ManageMediaPage : MauiContentPage<ManageMediaViewModel>
{
    public ManageMediaPage(ManageMediaViewModel viewmodel) : base(viewmodel)
	{
        InitializeComponent();

        ViewModel.ViewManager = this;

        BindingContext = viewmodel;
    }

    public virtual void UpdateTitle()
    {
        // Toolbar and title changes run on the main thread, and each call appends another save
        // item.
        MainThread.BeginInvokeOnMainThread(() =>
        {
            ToolbarItems.Add(new ToolbarItem()
            {
                IconImageSource = ImageResourceManager.Instance.Check,
                Command = ViewModel.SaveMediaCommand,
            });

            Title = LanvaNix.Resources.Strings.AppRes.Edit;
        });
    }
}
