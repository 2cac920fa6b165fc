/*
 * Result of validating a whole form, with messages keyed by string. Errors is never null: Valid
 * and a null dictionary passed to WithErrors both give an empty one. WithErrors always sets
 * HasErrors, even for an empty dictionary.
 */
namespace DevExpress.Maui.DataForm.Internal {
    using System.Collections.Generic;

    internal class FormErrorInfo {
        FormErrorInfo(bool hasErrors, Dictionary<string, string> errors = null) {
            HasErrors = hasErrors;
            Errors = errors ?? new Dictionary<string, string>();
        }

        public bool HasErrors { get; }
        public Dictionary<string, string> Errors { get; }

        public static FormErrorInfo Valid() {
            return new FormErrorInfo(false, null);
        }

        public static FormErrorInfo WithErrors(Dictionary<string, string> errors) {
            return new FormErrorInfo(true, errors);
        }
    }
}
