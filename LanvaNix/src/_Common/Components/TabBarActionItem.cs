/*
 * Holds one tab bar action item with an image, a title and observable image, title and border
 * colors. The constructor seeds the colors from application resources: Gray300 for all three when
 * disabled, and PrimaryLight for title and border otherwise.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace LanvaNix._Common.Components
{
    public partial class TabBarActionItem : Cells.Models.ViewItem
    {
        [ObservableProperty]
        string actionItemImage;

        [ObservableProperty]
        Color actionItemImageColor;

        [ObservableProperty]
        Color actionItemTitleColor;

        [ObservableProperty]
        Color actionItemBorderColor;

        public string ActionItemTitle { get; set; }
        public bool IsEmptySpace { get; set; }
        /// <summary>
        /// This starting width is adjusted by TabBarActionModel for the item's image and title.
        /// </summary>
        public double ItemWidth { get; set; } = 30;

        public TabBarActionItem(bool isDisabled = false)
        {
            if (isDisabled)
            {
                // Without a running application or the named resource, the colors stay unset.
                if (Application.Current == null || !Application.Current.Resources.TryGetValue("Gray300", out var val2))
                {
                    return;
                }
                // The backing fields are set directly, so no change notifications fire during
                // construction.
                actionItemTitleColor = (Color)val2;
                actionItemBorderColor = (Color)val2;
                actionItemImageColor = (Color)val2;
                return;
            }

            if (Application.Current == null || !Application.Current.Resources.TryGetValue("PrimaryLight", out var val1))
            {
                return;
            }

            actionItemTitleColor = (Color)val1;
            actionItemBorderColor = (Color)val1;
        }
    }
}
