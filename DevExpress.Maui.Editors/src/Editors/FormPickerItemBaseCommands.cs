/*
 * Holds the commands a picker item exposes for binding. Show and Clear are read-only bindable
 * properties whose keys are private, and only the internal setters can assign them. Bindings can
 * still observe changes to them. Close is a plain internal property and cannot be bound.
 */
using System.Windows.Input;
using DevExpress.Maui.Core.Internal;
using Microsoft.Maui.Controls;

namespace DevExpress.Maui.Editors {
    public class FormPickerItemBaseCommands : BindableObject {
        static readonly BindablePropertyKey ShowPropertyKey = BindingUtils.Instance.CreateBindablePropertyReadOnly<FormPickerItemBaseCommands, ICommand>(nameof(Show), null, BindingMode.OneWay);
        static readonly BindablePropertyKey ClearPropertyKey = BindingUtils.Instance.CreateBindablePropertyReadOnly<FormPickerItemBaseCommands, ICommand>(nameof(Clear), null, BindingMode.OneWay);

        public static readonly BindableProperty ShowProperty = ShowPropertyKey.BindableProperty;
        public static readonly BindableProperty ClearProperty = ClearPropertyKey.BindableProperty;

        internal static void Init() { }

        public ICommand Show {
            get { return (ICommand)GetValue(ShowProperty); }
            // Sets through the private key, because setting a read-only bindable property without
            // its key throws.
            internal set { SetValue(ShowPropertyKey, value); }
        }

        public ICommand Clear {
            get { return (ICommand)GetValue(ClearProperty); }
            internal set { SetValue(ClearPropertyKey, value); }
        }

        internal ICommand Close { get; set; }
    }
}
