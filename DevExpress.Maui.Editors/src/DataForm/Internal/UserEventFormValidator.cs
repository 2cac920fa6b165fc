/*
 * Form-level link that raises the form's validation event with the proposed values and returns its
 * result.
 */
namespace DevExpress.Maui.DataForm.Internal {
    using System.Collections.Generic;

    internal class UserEventFormValidator : DataFormValidator {
        protected override FormErrorInfo Validate(DataFormView dataForm, Dictionary<string, object> newValues) {
            return dataForm.RaiseValidateForm(newValues);
        }
    }
}
