/*
 * Collects the errors that an INotifyDataErrorInfo source object reports for the item's property
 * and joins them into one error message. Null entries are dropped. A null list, or one with no
 * non-null entries, counts as valid.
 */
namespace DevExpress.Maui.DataForm.Internal {
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Linq;
    using System.Text;

    internal class DataFormNotifyDataErrorInfoValidator : DataFormPropertyValidator {
        protected override ErrorInfo Validate(DataFormView dataForm, DataFormItem formItem, object newValue) {
            var iNotifyDataErrorInfo = formItem.SourceObject as INotifyDataErrorInfo;
            if (iNotifyDataErrorInfo == null) {
                return ErrorInfo.Valid();
            }
            IEnumerable errorList = iNotifyDataErrorInfo.GetErrors(formItem.PropertyAccessor?.PropertyName);
            if (errorList != null) {
                var errorItems = new StringBuilder();
                var delimiter = Environment.NewLine;
                bool first = true;
                // Entries are joined with Environment.NewLine. For example, the errors "Required",
                // null and "Too long" give "Required" and "Too long" on two lines.
                foreach (object item in errorList) {
                    if (item != null) {
                        if (!first) {
                            errorItems.Append(delimiter);
                        }
                        errorItems.Append(item.ToString());
                        first = false;
                    }
                }
                string errorText = errorItems.ToString();
                // The check is made on the joined text, so a list holding a single empty string
                // still counts as valid.
                if (!string.IsNullOrEmpty(errorText)) {
                    return ErrorInfo.Error(errorText);
                }
            }
            return ErrorInfo.Valid();
        }
    }
}
