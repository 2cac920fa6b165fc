/*
 * Callback deciding from the owner whether an untyped value is accepted.
 */
namespace DevExpress.Maui.Core.Internal {
	public delegate bool BPValidateDelegate<TOwner>(TOwner owner, object value);
}
