/*
 * Builds, in code, a check editor for use as an item template, with fixed spacing and check-box
 * placement, and with its indeterminate input, checked state and checked color bound to properties
 * of its binding context.
 */
namespace DevExpress.Maui.Editors.Internal;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
public partial class FilteringUIResourceDictionary: ResourceDictionary {
    
    
    /// <summary>
    /// Creates a new CheckEdit on each call and returns it as object.
    /// </summary>
    object LoadCheckItemTemplate() {
        var checkEdit = new CheckEdit();
        // A Thickness of (0, 4) gives 4 above and below and no horizontal margin. The check box
        // then goes at the end with zero indent.
        checkEdit.SetValue(global::Microsoft.Maui.Controls.View.MarginProperty, new Thickness(0.000000, 4.000000));
        checkEdit.SetValue(global::DevExpress.Maui.Editors.CheckEdit.CheckBoxIndentProperty, 0.000000);
        checkEdit.SetValue(global::DevExpress.Maui.Editors.CheckEdit.CheckBoxPositionProperty, CheckBoxPosition.End);
        var allowIndeterminateInputBinding = new BindingExtension();
        allowIndeterminateInputBinding.Path = "Item.AllowIndeterminateInput";
        // Each BindingExtension becomes a BindingBase through ProvideValue with a null service
        // provider. Its path resolves against the editor's binding context.
        checkEdit.SetBinding(global::DevExpress.Maui.Editors.CheckEdit.AllowIndeterminateInputProperty, ((IMarkupExtension<BindingBase>)allowIndeterminateInputBinding).ProvideValue(null));
        var isCheckedBinding = new BindingExtension();
        isCheckedBinding.Path = "Value";
        // The check state follows the context's Value property.
        checkEdit.SetBinding(global::DevExpress.Maui.Editors.CheckEdit.IsCheckedProperty, ((IMarkupExtension<BindingBase>)isCheckedBinding).ProvideValue(null));
        var checkedColorBinding = new BindingExtension();
        checkedColorBinding.Path = "Item.ActualAppearance.CheckedColor";
        // The checked color is read through the nested Item.ActualAppearance path.
        checkEdit.SetBinding(global::DevExpress.Maui.Editors.CheckEdit.CheckedCheckBoxColorProperty, ((IMarkupExtension<BindingBase>)checkedColorBinding).ProvideValue(null));
        return checkEdit;
    }
}
