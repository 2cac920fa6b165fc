/*
 * One household member row: an avatar and an observable radio toggle that selects the member as
 * guardian.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using LanvaNix._Common.Cells.Models;
using LanvaNix._Common.Components;

namespace LanvaNix.Features
{
    public partial class AddGuardianViewItem : ViewItem
    {
        public Avatar? Avatar { get; set; }

        [ObservableProperty]
        GenericRadioButtonViewItem toggleItems;
    }
}
