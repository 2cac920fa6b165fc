/*
 * Callback receiving the owner plus the old and new property values.
 */
namespace DevExpress.Maui.Core.Internal {
	public delegate void BPChangeDelegate<TOwner, T>(TOwner owner, T oldValue, T newValue);
}
