/*
 * A value converter that formats drop-down items through the item formatter of the view set as
 * FormatterOwner. Also defines the base view that holds that formatter and notifies subclasses
 * when it is replaced.
 */
using System;
using Microsoft.Maui.Controls;
namespace DevExpress.Maui.Editors.Internal {
    public class DisplayNameConverter : IValueConverter {
        /// <summary>
        /// Needs a non-null ItemFormatter on the owner. The formatter's Format returns null for
        /// null items.
        /// </summary>
        public static string Convert(object value, DropDownItemViewBase itemFormatterOwner) { 
            return itemFormatterOwner.ItemFormatter.Format(value);
        }
        public object FormatterOwner { get; set; }
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            // If the owner is missing or not a DropDownItemViewBase, or the value is null, the
            // value passes through unformatted.
            var owner = FormatterOwner as DropDownItemViewBase;
            if(owner != null && value != null) {
                return Convert(value, owner);
            } else {
                return value;
            }
        }
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            // Conversion is one-way. Values come back unchanged.
            return value;
        }
    }
    public abstract class DropDownItemViewBase : ContentView {
        ItemFormatter itemFormatter;
        protected abstract void OnItemFormatterChanged(object newValue);
        public DropDownItemsAppearanceContext Appearance { get; set; }
        internal ItemFormatter ItemFormatter {
            get { return itemFormatter; }
            set {
                // Assigning the same instance again does not call OnItemFormatterChanged. Clearing
                // the formatter calls it with null.
                if(ReferenceEquals(itemFormatter, value)) 
                    return;
                itemFormatter = value;
                OnItemFormatterChanged(itemFormatter);
            }
        }
    }
}
