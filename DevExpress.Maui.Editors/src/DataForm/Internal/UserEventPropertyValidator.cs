/*
 * Passes the property name, the proposed value and the item's current value to the form's property
 * validation event.
 */
namespace DevExpress.Maui.DataForm.Internal {
    internal class UserEventPropertyValidator : DataFormPropertyValidator {
        protected override ErrorInfo Validate(DataFormView dataForm, DataFormItem formItem, object newValue) {
            return dataForm.RaiseValidateProperty(formItem.PropertyAccessor?.PropertyName, newValue, formItem.GetValue());
        }
    }
}
