/*
 * Tells whether a value is a literal, a property name, a date-time function, or a parameter.
 */
namespace DevExpress.Maui {
    public enum ValueDataKind {
        Value,
        PropertyName,
        LocalDateTimeFunction,
        Parameter
    }
}
