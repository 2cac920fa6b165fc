/*
 * A ToolbarButton that adds a bindable PageName string, null by default with a one-way default
 * binding mode. This class only stores the value and never reads it.
 */
using Microsoft.Maui.Controls;
namespace DevExpress.Maui.Controls {
    public class ToolbarNavigationButton : ToolbarButton {
        public ToolbarNavigationButton() : base() {
        }
        public string PageName {
            get { return (string)GetValue(PageNameProperty); }
            set { SetValue(PageNameProperty, value); }
        }

        public static readonly BindableProperty PageNameProperty =
            BindableProperty.Create(nameof(PageName), typeof(string), typeof(ToolbarNavigationButton), null, defaultBindingMode: BindingMode.OneWay);
    }
}
