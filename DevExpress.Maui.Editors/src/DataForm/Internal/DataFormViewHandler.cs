/*
 * Connects a cross-platform DataFormView to the native iOS data form view. CreateNativeView builds
 * the data source, editor creator, property bridge and delegate. ConnectHandler then attaches the
 * data provider and pushes all values through the bridge, so the bridge must exist before
 * ConnectHandler or UpdateAll run. The native view reports group collapse and size changes through
 * a delegate that holds the handler only weakly, and the handler turns these into layout updates
 * and group IsCollapsed values.
 */
using CoreGraphics;
using DevExpress.Maui.Core.iOS.Internal;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.DataForm.iOS.Internal;
using Foundation;
using System;
using UIKit;

namespace DevExpress.Maui.DataForm.Internal {

    /// <summary>
    /// Forwards native form callbacks to the handler while it is alive. The weak reference keeps
    /// this delegate, which the native view holds, from keeping the handler reachable.
    /// </summary>
    class DataFormWrapperDelegate : NSObject, DevExpress.iOS.DataForm.IDXDataFormDelegate {
        WeakReference<DataFormViewHandler> dataFormWrapperRef;

        public DataFormWrapperDelegate(DataFormViewHandler dataFormWrapper) {
            dataFormWrapperRef = new WeakReference<DataFormViewHandler>(dataFormWrapper);
        }

        /// <summary>
        /// Returns null once the handler has been garbage collected, so each callback becomes a
        /// no-op.
        /// </summary>
        DataFormViewHandler DataFormWrapper {
            get {
                DataFormViewHandler handler;
                if(!dataFormWrapperRef.TryGetTarget(out handler)) {
                    return null;
                }
                return handler;
            }
        }
        void DevExpress.iOS.DataForm.IDXDataFormDelegate.GroupIsCollapsedChanged(nint groupId, bool isCollapsed) {
            // Does nothing if the handler has been collected.
            DataFormWrapper?.GroupIsCollapsedChanged(groupId, isCollapsed);
        }

        void DevExpress.iOS.DataForm.IDXDataFormDelegate.GroupIsCollapsedChanging(nint groupId, bool isCollapsed) {
            DataFormWrapper?.GroupIsCollapsedChanging();
        }

        void DevExpress.iOS.DataForm.IDXDataFormDelegate.FormSizeDidChanged(UIKit.UIView dataForm) {
            DataFormWrapper?.FormSizeDidChanged();
        }
    }

    public class DataFormViewHandler : DXViewHandler<DataFormView, DevExpress.iOS.DataForm.DXDataFormView> {
        DataFormBridge eventsBridge;
        DataFormDataProvider dataProvider;
        DataFormDataSource dataSource;
        EditorsCreator creator;
        /// <summary>
        /// True between GroupIsCollapsedChanging and GroupIsCollapsedChanged. While it is set,
        /// native size-change reports are not forwarded to the element.
        /// </summary>
        bool inAnimation;

        internal bool InAnimation { get { return inAnimation; } }

        /// <summary>
        /// Must run before ConnectHandler: it creates the data source and the events bridge that
        /// ConnectHandler and UpdateAll use.
        /// </summary>
        protected override DevExpress.iOS.DataForm.DXDataFormView CreateNativeView() {
            dataSource = new DataFormDataSource(Element);
            creator = new EditorsCreator(Element);
            var nativeView = new DevExpress.iOS.DataForm.DXDataFormView();
            SetPropertyBridge(nativeView, dataSource, Element);
            nativeView.SetCustomEditorCreator(creator);
            nativeView.Delegate = new DataFormWrapperDelegate(this);

            return nativeView;
        }
        protected override void ConnectHandler(DevExpress.iOS.DataForm.DXDataFormView nativeView) {
            base.ConnectHandler(nativeView);
            SetDataProvider(nativeView, dataSource, Element);
            eventsBridge.UpdateAll();
        }

        protected override void UpdateAll() {
            base.UpdateAll();
            eventsBridge.UpdateAll();
        }

        /// <summary>
        /// The native bridge holds the native view only through a weak reference. The element
        /// receives the bridge through SetNativeForm, and ClearSelf later resets it to null.
        /// </summary>
        void SetPropertyBridge(DevExpress.iOS.DataForm.DXDataFormView nativeView, DataFormDataSource dataSource, DataFormView xfDataForm) {
            var nativeDataFormBridge = new DataFormNativeBridge(new WeakReference<DevExpress.iOS.DataForm.DXDataFormView>(nativeView), dataSource);
            eventsBridge = new DataFormBridge(nativeDataFormBridge, dataSource, xfDataForm);

            xfDataForm.SetNativeForm(nativeDataFormBridge);
        }
        void SetDataProvider(DevExpress.iOS.DataForm.DXDataFormView nativeView, DataFormDataSource dataSource, DataFormView xfDataForm) {
            dataProvider = new DataFormDataProvider(xfDataForm, dataSource);
            nativeView.SetViewProvider(dataProvider);
        }

        /// <summary>
        /// Reports a platform size change to the element once, at the start of the collapse
        /// animation, and then suppresses further size reports until the animation ends.
        /// </summary>
        public void GroupIsCollapsedChanging() {
            MauiReflection.VisualElement.PlatformSizeChanged(Element);
            inAnimation = true;
        }
        public void GroupIsCollapsedChanged(nint groupId, bool isCollapsed) {
            inAnimation = false;
            // The checked cast throws OverflowException if the native group id does not fit in an
            // int. A null group is ignored.
            var group = dataSource.GetGroup(checked((int)groupId));
            group?.SetValue(DataFormGroup.IsCollapsedProperty, isCollapsed);
        }

        /// <summary>
        /// Size changes reported during a group animation are dropped, as are reports that arrive
        /// after the element is gone.
        /// </summary>
        public void FormSizeDidChanged() {
            if(!InAnimation && Element != null) {
                MauiReflection.VisualElement.PlatformSizeChanged(Element);
            }
        }

        /// <summary>
        /// The delegate is detached only while the platform view still exists. Each helper is
        /// disposed and set to null, so a second call finds nothing left to dispose.
        /// </summary>
        void ClearSelf() {
            if(!IsPlatformViewDisposed()) {
                Control.Delegate = null;
            }
            Element?.SetNativeForm(null);
            creator?.Dispose();
            creator = null;
            dataProvider?.Dispose();
            dataProvider = null;
            dataSource?.Dispose();
            dataSource = null;
            eventsBridge?.Dispose();
            eventsBridge = null;
        }

        /// <summary>
        /// Cleanup runs only when disposing is true; a call with false does nothing.
        /// </summary>
        public void Dispose(bool disposing) {
            if(disposing) {
                ClearSelf();
            }
        }
    }
}
