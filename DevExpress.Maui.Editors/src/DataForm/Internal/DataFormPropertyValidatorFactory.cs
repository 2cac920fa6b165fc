/*
 * Builds the two fixed property validator chains, and each call creates new validator instances.
 * Both chains begin with data annotation checks. The first then raises the user validation event,
 * while the second consults IDataErrorInfo and then INotifyDataErrorInfo on the source object.
 */
namespace DevExpress.Maui.DataForm.Internal {
    internal static class DataFormPropertyValidatorFactory {
        public static DataFormPropertyValidator CreatePreValidators() {
            return ValidatorsChainBuilder
                .StartWith<DataAnnotationsPropertyValidator>()
                .ContinueWith<UserEventPropertyValidator>()
                .Build();
        }

        public static DataFormPropertyValidator CreatePostValidators() {
            return ValidatorsChainBuilder
                .StartWith<DataAnnotationsPropertyValidator>()
                .ContinueWith<DataFormDataErrorInfoValidator>()
                .ContinueWith<DataFormNotifyDataErrorInfoValidator>()
                .Build();
        }
    }
}
