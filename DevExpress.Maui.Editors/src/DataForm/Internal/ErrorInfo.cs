/*
 * Result of validating one value. The private constructor leaves Valid and Error as the only
 * factories, and a valid result carries a null message.
 */
namespace DevExpress.Maui.DataForm.Internal {
    internal class ErrorInfo {
        ErrorInfo() {
        }

        public bool HasError { get; set; }
        public string ErrorMessage { get; set; }

        public static ErrorInfo Valid() {
            return new ErrorInfo {
                HasError = false
            };
        }

        public static ErrorInfo Error(string message) {
            return new ErrorInfo {
                HasError = true,
                ErrorMessage = message
            };
        }
    }
}
