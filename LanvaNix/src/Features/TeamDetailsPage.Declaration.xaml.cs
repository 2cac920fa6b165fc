using CommunityToolkit.Maui.Core.Primitives;
using CommunityToolkit.Mvvm.Messaging;
using DevExpress.Maui.CollectionView;
using Firebase.DynamicLinks;
using Microsoft.Maui.Controls.PlatformConfiguration;
using LanvaNix._Common;
using LanvaNix._Common.Cells;
using LanvaNix._Common.Cells.Models;
using LanvaNix._Common.Components;

namespace LanvaNix.Features;

public partial class TeamDetailsPage : MauiContentPage<TeamDetailsViewModel>
{
}
