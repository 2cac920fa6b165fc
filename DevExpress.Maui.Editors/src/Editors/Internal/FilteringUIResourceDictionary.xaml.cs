namespace DevExpress.Maui.Editors.Internal;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
public partial class FilteringUIResourceDictionary: ResourceDictionary {
    
    
    /// <summary>
    /// Builds a new CheckEdit on each call. Its bindings name only a path, so they resolve against
    /// the binding context the view receives, which must expose Value and Item.
    /// </summary>
    object LoadCheckItemTemplate() {
        var checkEdit8 = new CheckEdit();
        // A two-value Thickness sets 0 on the left and right, and 4 on the top and bottom.
        checkEdit8.SetValue(global::Microsoft.Maui.Controls.View.MarginProperty, new Thickness(0.000000, 4.000000));
        checkEdit8.SetValue(global::DevExpress.Maui.Editors.CheckEdit.CheckBoxIndentProperty, 0.000000);
        checkEdit8.SetValue(global::DevExpress.Maui.Editors.CheckEdit.CheckBoxPositionProperty, CheckBoxPosition.End);
        var bindingExtension202 = new BindingExtension();
        bindingExtension202.Path = "Item.AllowIndeterminateInput";
        checkEdit8.SetBinding(global::DevExpress.Maui.Editors.CheckEdit.AllowIndeterminateInputProperty, ((IMarkupExtension<BindingBase>)bindingExtension202).ProvideValue(null));
        var bindingExtension203 = new BindingExtension();
        bindingExtension203.Path = "Value";
        checkEdit8.SetBinding(global::DevExpress.Maui.Editors.CheckEdit.IsCheckedProperty, ((IMarkupExtension<BindingBase>)bindingExtension203).ProvideValue(null));
        var bindingExtension204 = new BindingExtension();
        bindingExtension204.Path = "Item.ActualAppearance.CheckedColor";
        checkEdit8.SetBinding(global::DevExpress.Maui.Editors.CheckEdit.CheckedCheckBoxColorProperty, ((IMarkupExtension<BindingBase>)bindingExtension204).ProvideValue(null));
        return checkEdit8;
    }
}
