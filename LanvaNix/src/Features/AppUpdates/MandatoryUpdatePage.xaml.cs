/*
 * Page for a required update whose back button quits the app rather than dismissing the page.
 */
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using Microsoft.Maui.Graphics;
using LanvaNix.Features.AppUpdates;
using LanvaNix.Features.GroupsProvider;
using LanvaNix.Resources;

namespace LanvaNix.Features.AppUpdates;

public partial class MandatoryUpdatePage : UpdatePage
{
    public MandatoryUpdatePage()
    {
        InitializeComponent();
    }

    protected override bool OnBackButtonPressed()
    {
        Application.Current?.Quit();
        // Returning true marks the press as handled, so default back navigation is skipped even
        // when Application.Current is null.
        return true;
    }
}
