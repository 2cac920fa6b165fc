/*
 * Callback returning a replacement for a value, given the owner.
 */
namespace DevExpress.Maui.Core.Internal {
	public delegate T BPCoerceDelegate<TOwner, T>(TOwner owner, T value);
}
