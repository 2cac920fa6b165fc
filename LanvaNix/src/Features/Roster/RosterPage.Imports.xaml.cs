using System.Diagnostics.CodeAnalysis;
using DevExpress.Maui.CollectionView;
using Microsoft.Maui.Graphics;
using DevExpress.Maui.Core;
using LanvaNix._Common;
using LanvaNix.Features.Roster.cells;

namespace LanvaNix.Features.Roster;

public partial class RosterPage : MauiContentPage<RosterViewModel>, IRosterViewManager
{
}
