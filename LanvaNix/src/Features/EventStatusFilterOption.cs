/*
 * Wraps event statuses as list items: one pairs a status with generic info fields, the other adds
 * a selectable flag.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.Maui.Controls;
using Newtonsoft.Json;
using LanvaNix.Extensions;
using LanvaNix.Features;
using LanvaNix.Interfaces;
using LanvaNix._Common.Cells.Models;

namespace LanvaNix.Features
{
    public class GenericEventStatusViewItem : GenericInfoViewItem
    {
        public LanvaNix.Services.Models.EventStatus EventStatus { get; set; }
    }

    public partial class SelectorEventStatus : ViewItem<LanvaNix.Services.Models.EventStatus>
    {
        /// <summary>
        /// The text comes from the EventStatusToString extension applied to the wrapped Value.
        /// </summary>
        public string EventStatus => Value.EventStatusToString();

        [ObservableProperty]
        public bool isSelected;
    }
}
