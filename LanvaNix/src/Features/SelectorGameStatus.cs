/*
 * Wraps an event status as a selectable view item with display text.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using LanvaNix._Common.Cells.Models;
using LanvaNix.Extensions;
using LanvaNix.Services.Models;

namespace LanvaNix.Features
{
    public partial class SelectorGameStatus : ViewItem<EventStatus>
    {
        public string GameStatus
        {
            get => Value.EventStatusToString();
        }

        /// <summary>
        /// Generates an IsSelected property that raises change notifications.
        /// </summary>
        [ObservableProperty]
        public bool isSelected;
    }
}
