/*
 * Provides data templates that build the missing-email and toggle cells for the roster member
 * details page, each calling a static factory once per cell it creates.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using LanvaNix.Features.Roster.cells;

namespace LanvaNix.Features.Roster
{
    public partial class RosterMemberDetailsPage
    {
        /// <summary>
        /// Every read of this property returns a new DataTemplate instance.
        /// </summary>
        internal DataTemplate MissingEmailCellTemplate => new DataTemplate(CreateMissingEmailCell);

        internal DataTemplate ToggleCellTemplate => new DataTemplate(CreateToggleCell);

        static object CreateMissingEmailCell()
        {
            var cell = new MemberMissingEmailCell();
            // Giving each cell its own name scope keeps named elements from colliding between
            // cells built from the same template.
            NameScope.SetNameScope(cell, new NameScope());
            return cell;
        }

        static object CreateToggleCell()
        {
            var cell = new TeamManagerToggleCell();
            NameScope.SetNameScope(cell, new NameScope());
            return cell;
        }
    }
}
