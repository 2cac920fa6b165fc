/*
 * Asks the item's source object for the error text of the item's property when the object
 * implements IDataErrorInfo. Null or empty text means valid, and any other text becomes the error.
 */
namespace DevExpress.Maui.DataForm.Internal {
    using System.ComponentModel;

    internal class DataFormDataErrorInfoValidator : DataFormPropertyValidator {
        protected override ErrorInfo Validate(DataFormView dataForm, DataFormItem formItem, object newValue) {
            var dataErrorInfo = formItem.SourceObject as IDataErrorInfo;
            if (dataErrorInfo == null) {
                return ErrorInfo.Valid();
            }
            string errorText = dataErrorInfo[formItem.PropertyAccessor?.PropertyName];
            if (!string.IsNullOrEmpty(errorText)) {
                return ErrorInfo.Error(errorText);
            }
            return ErrorInfo.Valid();
        }
    }
}
