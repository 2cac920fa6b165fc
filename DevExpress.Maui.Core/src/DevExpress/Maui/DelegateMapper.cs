/*
 * Declares generic delegate shapes that build a result of type T from filter pieces: a property
 * name with values, an operand, nothing, or a unary operator.
 */
using System.Diagnostics.CodeAnalysis;

namespace DevExpress.Maui {
    [SuppressMessage("Roslynator", "RCS1251:Remove unnecessary braces", Justification = "#S173295")]
    public delegate T InOperatorMapper<T>(string propertyName, object[] values);
    public delegate T NotOperatorMapper<T>(T operand);
    public delegate T NullMapper<T>();
    public delegate T UnaryOperatorMapper<T>(string propertyName, Data.Filtering.UnaryOperatorType operatorType);
}
