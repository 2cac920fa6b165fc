/*
 * Maps a ShimmerView onto a native DXShimmerView. A property mapper built on DXViewMapper sends
 * each named property to a Map method. Each Map method returns early when the native view is
 * disposed and otherwise pushes one value. The handler also listens to the view's InvalidateView
 * event and then reapplies background opacity, wave opacity and wave width. These three values are
 * read from ActualAppearance rather than from the mapped property itself.
 */
using System;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.Core.iOS.Internal;
using DevExpress.iOS.Editors;
using Microsoft.Maui;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Platform;
namespace DevExpress.Maui.Controls.Internal {
    public class ShimmerViewHandler : DXViewHandler<ShimmerView, DXShimmerView>, IShimmerViewHandler {
        /// <summary>
        /// Built from DXViewMapper, so the base view mappings run as well. Every entry ignores its
        /// view argument and calls the handler method, which reads Element itself.
        /// </summary>
        protected static readonly PropertyMapper<ShimmerView, IShimmerViewHandler> ShimmerViewMapper = new PropertyMapper<ShimmerView, IShimmerViewHandler>(DXViewMapper) {
            ["IsLoading"] = (handler, view) => handler.MapIsLoading(),
            ["Content"] = (handler, view) => handler.MapContent(),
            ["LoadingView"] = (handler, view) => handler.MapLoadingView(),
            ["WaveAngle"] = (handler, view) => handler.MapWaveAngle(),
            ["WaveDuration"] = (handler, view) => handler.MapWaveDuration(),
            ["WaveBackgroundOpacity"] = (handler, view) => handler.MapWaveBackgroundOpacity(),
            ["WaveOpacity"] = (handler, view) => handler.MapWaveOpacity(),
            ["WaveWidth"] = (handler, view) => handler.MapWaveWidth(),
        };
        /// <summary>
        /// Opacity is stored as the alpha of black: 0.3 gives RGBA(0,0,0,0.3).
        /// </summary>
        static Color CreateColorFromOpacity(double opacity) => Color.FromRgba(0, 0, 0, opacity);
        protected override void ConnectHandler(DXShimmerView nativeView) {
            base.ConnectHandler(nativeView);
            // Unsubscribed in DisconnectHandler before the base call, which keeps the subscription
            // symmetric.
            VirtualView.InvalidateView += OnInvalidateView;
        }
        protected override void DisconnectHandler(DXShimmerView nativeView) {
            VirtualView.InvalidateView -= OnInvalidateView;
            base.DisconnectHandler(nativeView);
        }
        public ShimmerViewHandler() : base(ShimmerViewMapper) { }
        void OnInvalidateView(object sender, DevExpress.Maui.Core.Internal.DXViewInvalidateEventArgs e) {
            MapWaveBackgroundOpacity();
            MapWaveOpacity();
            MapWaveWidth();
        }
        protected override DXShimmerView CreateNativeView() {
            return new DXShimmerView();
        }
        /// <summary>
        /// A null view gives null, which clears the native slot; otherwise a new wrapper is built
        /// on each call.
        /// </summary>
        DXViewContainer GetPreparedPlatformView(View? view) => view != null ? new DXViewContainer(view, null) : null;
        public void MapIsLoading() {
            if(IsPlatformViewDisposed())
                return;
            Control.IsLoading = Element.IsLoading;
        }
        public void MapContent() {
            if(IsPlatformViewDisposed())
                return;
            Control.ContentView = GetPreparedPlatformView(Element.Content);
        }
        public void MapLoadingView() {
            if(IsPlatformViewDisposed())
                return;
            // The loading view comes from GetLoadingView() rather than from a property read
            // directly.
            Control.LoadingView = GetPreparedPlatformView(Element.GetLoadingView());
        }
        public void MapWaveAngle() {
            if(IsPlatformViewDisposed())
                return;
            Control.WaveAngle = (nfloat)Element.WaveAngle;
        }
        public void MapWaveDuration() {
            if(IsPlatformViewDisposed())
                return;
            // TimeSpan is converted to seconds: 1.5 s gives 1.5.
            Control.WaveDuration = Element.WaveDuration.TotalSeconds;
        }
        public void MapWaveBackgroundOpacity() {
            if(IsPlatformViewDisposed())
                return;
            // The native side takes a platform color whose alpha carries the opacity.
            Control.WaveBackgroundOpacity = CreateColorFromOpacity(Element.ActualAppearance.WaveBackgroundOpacity).ToPlatform();
        }
        public void MapWaveOpacity() {
            if(IsPlatformViewDisposed())
                return;
            Control.WaveOpacity = CreateColorFromOpacity(Element.ActualAppearance.WaveOpacity).ToPlatform();
        }
        public void MapWaveWidth() {
            if(IsPlatformViewDisposed())
                return;
            Control.WaveWidth = (nfloat)Element.ActualAppearance.WaveWidth;
        }
    }
}
