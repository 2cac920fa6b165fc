/*
 * Picks the DataTemplate for each roster list row by testing the item's runtime type in turn and
 * returning the matching template property. Items matched by no check fall through to the base
 * selector. HeaderCellModel is mapped to HeaderCellTemplate, a property not declared in this
 * class. A property left unset makes its rows get a null template.
 */
using Microsoft.Maui.Controls;
using LanvaNix._Common.Cells.Models;

namespace LanvaNix.Features.Roster
{
    public class BaseRosterTemplateSelctor : BaseStatTemplateSelctor
    {
        public DataTemplate TeamManagerToggleTemplate { get; set; }
        public DataTemplate TeamStaffPermissionTemplate { get; set; }

        public DataTemplate PendingMembersTemplate { get; set; }
        public DataTemplate EmptyCellTemplate { get; set; }
        public DataTemplate ActiveMembersTemplate { get; set; }
        public DataTemplate RosterContactInfoSetToPrivateTemplate { get; set; }
        public DataTemplate RosterMemberMissingEmailTemplate { get; set; }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            if (item is TeamManagerToggleViewItem)
            {
                return TeamManagerToggleTemplate;
            }

            if (item is TeamStaffPermissionViewItem)
            {
                return TeamStaffPermissionTemplate;
            }

            if (item is EmptyCell)
            {
                return EmptyCellTemplate;
            }

            if (item is HeaderCellModel)
            {
                return HeaderCellTemplate;
            }

            // This check and the pending check must stay ahead of the RosterActiveMemberItem
            // check. Both types derive from RosterActiveMemberItem, so checking the base type
            // first would give missing-email and pending rows the active-member template.
            if (item is RosterMemberMissingEmailItem)
            {
                return RosterMemberMissingEmailTemplate;
            }

            if (item is RosterPendingMemberItem)
            {
                return PendingMembersTemplate;
            }

            if (item is RosterActiveMemberItem)
            {
                return ActiveMembersTemplate;
            }

            if (item is RosterContactInfoSetToPrivateViewItem)
            {
                return RosterContactInfoSetToPrivateTemplate;
            }

            return base.OnSelectTemplate(item, container);
        }
    }
}
