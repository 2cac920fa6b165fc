/*
 * Builds the pieces the roster page uses for persona list cells: two-way bindings to a header
 * model's text properties and a template that creates the persona cell.
 */
using LanvaNix.Features.Shared.Roster.Enums;
using LanvaNix.Features.Shared.Roster.Models;
using LanvaNix.Features.Shared.Roster.Pages;
using LanvaNix._Common;
using LanvaNix._Common.Cells;
using LanvaNix._Common.Cells.Models;
using System.Reflection.Metadata.Ecma335;
using Microsoft.Maui.Controls;
using DevExpress.Maui.Controls;

namespace LanvaNix.Features.Roster
{
    public partial class RosterPage : MauiContentPage<RosterViewModel>, IRosterViewManager
    {
        /// <summary>
        /// Returns a fresh Binding per call; TwoWay pushes control edits back into the model.
        /// </summary>
        private static Binding HeaderPrimaryTextBinding() =>
            new Binding(nameof(HeaderCellModel.PrimaryText), BindingMode.TwoWay);

        private static Binding HeaderSecondaryTextBinding() =>
            new Binding(nameof(HeaderCellModel.SecondaryText), BindingMode.TwoWay);

        /// <summary>
        /// The lambda runs per created item, so no two rows share a cell instance.
        /// </summary>
        private static DataTemplate PersonaCellTemplate() =>
            new DataTemplate(() => new PersonaAvatarPrimarySecondaryStackedActionCell());
    }
}
