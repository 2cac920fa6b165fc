/*
 * Sizes each tab bar item from its content and then exposes the items through ActionItems. Each
 * width plus 8 of spacing is summed, and empty-space items split what is left of the device screen
 * width after that total and a 16 margin.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.Maui.Graphics;
using LanvaNix.Extensions;

namespace LanvaNix._Common.Components
{
    public partial class TabBarActionModel : Cells.Models.ViewItem
    {
        public double ScreenWidth { get; set; }

        [ObservableProperty]
        ObservableCollection<TabBarActionItem> actionItems;

        public TabBarActionModel(ObservableCollection<TabBarActionItem> actionItems = null)
        {
            if (actionItems != null)
            {
                ScreenWidth = DeviceExtensions.GetDeviceScreenWidth();
                var totalWidth = 0.0;
                foreach (var a in actionItems)
                {
                    if (string.IsNullOrWhiteSpace(a.ActionItemImage))
                    {
                        // An item without an image loses the 30 default, so a title-only item
                        // starts at 0.
                        a.ItemWidth -= 30;
                    }
                    if (!string.IsNullOrWhiteSpace(a.ActionItemTitle))
                    {
                        // Only letters count, at 9.5 each, so an item with an image and the title
                        // "Home" gets 30 + 38 = 68.
                        var count = a.ActionItemTitle.Count(char.IsLetter);
                        a.ItemWidth += (count * 9.5);
                    }
                    totalWidth += a.ItemWidth + 8;
                }
                var emptyItemCount = actionItems.Count(x => x.IsEmptySpace);
                if (emptyItemCount > 0)
                {
                    foreach (var a in actionItems)
                    {
                        if (a.IsEmptySpace)
                        {
                            // Empty items are already included in totalWidth. For example, a
                            // screen of 400, a total of 300 and one empty item give (400 - 300 -
                            // 16) / 1 = 84.
                            a.ItemWidth = (ScreenWidth - totalWidth - 16) / emptyItemCount;
                        }
                    }
                }
            }
            // A null argument is stored as it is, and ScreenWidth stays 0.
            ActionItems = actionItems;
        }
    }
}
