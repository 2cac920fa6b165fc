/*
 * Converts an arbitrary object value into a decimal number.
 */
namespace DevExpress.Maui.Core.Internal {
    public interface IToDecimalConverter {
        decimal ToDecimal(object value);
    }
}
