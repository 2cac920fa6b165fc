/*
 * Base handler that builds the native view through a subclass factory, gives subclasses a Setup
 * hook on the new view, and answers the element's InvalidateView event by calling UpdateAll. The
 * event is subscribed in ConnectHandler and removed in DisconnectHandler, so UpdateAll runs only
 * while the handler is connected.
 */
using DevExpress.Maui.Core.Internal;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Handlers;
using UIKit;
namespace DevExpress.Maui.Core.iOS.Internal;

public abstract class DXViewHandler<V, N> : ViewHandler<V, N>
	where V : View, IDXViewController
	where N : UIView {
	/// <summary>
	/// Starts from the stock MAUI view mapper with no extra entries and is used by the
	/// parameterless constructor.
	/// </summary>
	protected static readonly PropertyMapper<IView, ViewHandler> DXViewMapper = new PropertyMapper<IView, ViewHandler>(ViewHandler.ViewMapper) {
	};
	public V Element { get { return VirtualView as V; } }
	public N Control { get { return PlatformView as N; } }
	protected DXViewHandler()
		: base(DXViewMapper) {
	}
	protected DXViewHandler(IPropertyMapper mapper)
		: base(mapper) {
	}
	protected DXViewHandler(IPropertyMapper mapper, CommandMapper commandMapper)
		: base(mapper, commandMapper) {
	}
	protected abstract N CreateNativeView();
	protected override N CreatePlatformView() {
		var platformView = CreateNativeView();
		// Setup runs before the view is returned, so the base handler receives a view that is
		// already configured.
		Setup(platformView);
		return platformView;
	}
	protected virtual void Setup(N platformView) { }
	protected override void ConnectHandler(N platformView) {
		Element.InvalidateView += OnInvalidateView;
		base.ConnectHandler(platformView);
	}
	protected override void DisconnectHandler(N platformView) {
		Element.InvalidateView -= OnInvalidateView;
		base.DisconnectHandler(platformView);
	}
	/// <summary>
	/// True before the native view is made and after it is released.
	/// </summary>
	protected bool IsPlatformViewDisposed() => PlatformView == null || PlatformView.IsDisposed();
	protected virtual void UpdateAll() { }
	void OnInvalidateView(object sender, DXViewInvalidateEventArgs e) {
		UpdateAll();
	}
}
