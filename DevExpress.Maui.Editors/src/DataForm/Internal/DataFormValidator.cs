/*
 * Base for chained validation of a whole form, given the proposed values keyed by string. Each
 * link validates and returns its result as soon as it reports errors; otherwise it hands the same
 * arguments to its successor. A chain that finds no errors ends in an empty, valid result.
 */
namespace DevExpress.Maui.DataForm.Internal {
    using System.Collections.Generic;

    internal abstract class DataFormValidator {
        DataFormValidator successor;
        protected abstract FormErrorInfo Validate(DataFormView dataForm, Dictionary<string, object> newValues);

        public virtual FormErrorInfo ProceedValidation(DataFormView dataForm, Dictionary<string, object> newValues) {
            var info = Validate(dataForm, newValues);
            if(info.HasErrors) {
                return info;
            }
            if(successor == null) {
                return FormErrorInfo.Valid();
            }
            return successor.ProceedValidation(dataForm, newValues);
        }

        public void SetSuccessor(DataFormValidator successor) {
            this.successor = successor;
        }
    }
}
