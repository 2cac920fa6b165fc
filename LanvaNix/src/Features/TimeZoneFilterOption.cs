/*
 * Supplies list items for picking a time zone and picks the template each item renders with.
 * Header items carry a title; zone items wrap a zone, expose its names and a selection flag, and
 * report a tap through a callback.
 */
using Akavache;
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json;
using LanvaNix.Extensions;
using LanvaNix.Features;
using LanvaNix.Interfaces;
using LanvaNix.Services;
using LanvaNix.Services.Models;
using LanvaNix._Common;
using LanvaNix._Common.Cells.Models;
using System;

namespace LanvaNix.Features
{
    public class TimeZoneHeader : ViewItem
    {
        public string Title { get; set; }
    }

    public class GenericTimeZoneViewItem : GenericInfoViewItem
    {
        public LanvaNix.Services.Models.SETimeZone TimeZone { get; set; }
    }

    public partial class TimeZoneViewItem : ViewItem<LanvaNix.Services.Models.SETimeZone>
    {
        [ObservableProperty]
        private bool selected;

        public string DisplayName => Value.DisplayName;

        public string Name => Value.Name;

        public Action<LanvaNix.Services.Models.SETimeZone> ItemSelectedAction { get; set; }

        private Microsoft.Maui.Controls.Command selectItemCommand;
        /// <summary>
        /// The command is built on first access and then reused; running it passes the wrapped zone
        /// to ItemSelectedAction, and does nothing if no callback is set.
        /// </summary>
        public System.Windows.Input.ICommand SelectItemCommand => selectItemCommand ??= new Microsoft.Maui.Controls.Command(() =>
        {
            ItemSelectedAction?.Invoke(Value);
        });
    }

    public class TimeZone2ViewItem : TimeZoneViewItem
    {

    }

    public class TimeZoneItemTemplateSelector : Microsoft.Maui.Controls.DataTemplateSelector
    {
        public Microsoft.Maui.Controls.DataTemplate HeaderTemplate { get; set; }
        public Microsoft.Maui.Controls.DataTemplate DataTemplate { get; set; }
        public Microsoft.Maui.Controls.DataTemplate Data2Template { get; set; }

        protected override Microsoft.Maui.Controls.DataTemplate OnSelectTemplate(object item, Microsoft.Maui.Controls.BindableObject container)
        {
            if (item is TimeZoneHeader) return HeaderTemplate;
            // This is checked before the base TimeZoneViewItem test, because a TimeZone2ViewItem
            // would also match that test and get the wrong template.
            if (item is TimeZone2ViewItem) return Data2Template;
            if (item is TimeZoneViewItem) return DataTemplate;
            // Any other item type fails with an exception naming that type.
            throw new System.IO.InvalidDataException($"Template not found for: {item.GetType()}");
        }
    }
}
