using CommunityToolkit.Maui.Behaviors;
using SkiaSharp;
using LanvaNix.Features.Home;
using LanvaNix.Features.Team;
using LanvaNix.HTTP;
using LanvaNix.Util;
using LanvaNix.Extensions;
using LanvaNix.Dialogs;
using LanvaNix.Features.Favorites;
using LanvaNix._Common.EmptyState;
using LanvaNix._Common.Components;
using LanvaNix._Common.Cells;
using LanvaNix._Common.Cells.Models;
using System.Resources;
using System.Net.Http;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using DevExpress.Data.XtraReports.Native;
using DevExpress.Maui.CollectionView;
using LanvaNix._Common.Extensions;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Timers;
using DevExpress.Maui.Controls;
using DevExpress.Maui.DataGrid;
using DevExpress.Maui.Editors;
using Microsoft.Maui.Layouts;
using Size = Microsoft.Maui.Graphics.Size;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Controls;
using LanvaNix._Common._Services;
using LanvaNix._Common;
using LanvaNix._Common.Interfaces;
using MarketingCloudSDK;
using System.Security.Cryptography;
using LanvaNix._Common.UpdateFanModels;

namespace LanvaNix.Features;

public partial class TeamDetailsPage : MauiContentPage<TeamDetailsViewModel>
{
    /// <summary>
    /// Static, so every instance of this page shares one template object; the factory lambda still
    /// builds a new TeamDetailsOptionCell each time the template is used, so no cell instance is
    /// shared between lists or pages.
    /// </summary>
    private static readonly DataTemplate TeamDetailsOptionCellTemplate = new(() => new TeamDetailsOptionCell());

#if false // repeat of the constructor in TeamDetailsPage.xaml.cs (which also sets the view manager)
    /// <summary>
    /// The view model arrives through the constructor and is handed straight to the base class;
    /// this class keeps no reference of its own.
    /// </summary>
    public TeamDetailsPage(TeamDetailsViewModel vm) : base(vm)
    {
        // Builds the controls declared in the XAML, so named elements stay null until this call
        // returns.
        InitializeComponent();
    }
#endif
}
