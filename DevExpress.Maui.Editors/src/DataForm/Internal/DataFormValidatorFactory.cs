/*
 * Builds the form-level chain, which has one link: the user validation event.
 */
namespace DevExpress.Maui.DataForm.Internal {
    internal static class DataFormValidatorFactory {
        public static DataFormValidator CreateValidators() {
            return new UserEventFormValidator();
        }
    }
}
