/*
 * Models for settings list entries. A titled group holds child items, and a sign-out entry wraps
 * one item. Toggle entries are radio-button items, and simple entries come preset with a chevron
 * indicator.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using LanvaNix.Common.ViewModels;
using LanvaNix.Services;
using LanvaNix._Common.Cells.Models;
using LanvaNix._Common.Cells;

namespace LanvaNix.Features.Settings
{
    public class SettingItemGroup : SettingItem
    {
        public string Title { get; set; }
        public ObservableCollection<GenericViewItem> SettingItems { get; set; }
    }

    public class SettingItem: ObservableObject
    {        
    }

    public class SimpleSettingItem : GenericSimpleViewItem
    {
        public SimpleSettingItem()
        {
            ShowIndicator = true;
            // A zero width removes the space for the label icon, so simple settings show text with
            // a trailing chevron.
            LabelIconWidth = 0;
            IndicatorIconSource = ImageResourceManager.Instance.ChevronRight;
        }
    }

    public class ToggleSettingItem : GenericRadioButtonViewItem
    {          
    }
    public class SignOutSettingItem: SettingItem
    {
        public GenericViewItem SettingItem { get; set; }
    }
}
