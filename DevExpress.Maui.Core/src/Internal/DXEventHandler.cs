/*
 * Event handler shape with a contravariant argument type, so broader handlers fit.
 */
namespace DevExpress.Maui.Core.Internal {
	public delegate void DXEventHandler<in TEventArgs>(object sender, TEventArgs e);
}
