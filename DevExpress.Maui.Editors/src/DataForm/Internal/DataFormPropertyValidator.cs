/*
 * Base for chained validation of one form item's value. ProceedValidation runs this link's
 * Validate and, if it finds no error, passes the same arguments to the successor. The first error
 * stops the chain, and reaching the end with no error returns Valid.
 */
namespace DevExpress.Maui.DataForm.Internal {

    internal abstract class DataFormPropertyValidator {
        DataFormPropertyValidator successor;
        protected abstract ErrorInfo Validate(DataFormView dataForm, DataFormItem formItem, object newValue);

        public virtual ErrorInfo ProceedValidation(DataFormView dataForm, DataFormItem formItem, object newValue) {
            var info = Validate(dataForm, formItem, newValue);
            if(info.HasError) {
                return info;
            }
            if(successor == null) {
                return ErrorInfo.Valid();
            }
            return successor.ProceedValidation(dataForm, formItem, newValue);
        }

        public void SetSuccessor(DataFormPropertyValidator successor) {
            this.successor = successor;
        }
    }
}
