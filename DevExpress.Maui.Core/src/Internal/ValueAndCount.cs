/*
 * Immutable record pairing an object value with a count, compared by value.
 */
namespace DevExpress.Maui.Core.Internal {
	public record ValueAndCount(object Value, int Count);
}
