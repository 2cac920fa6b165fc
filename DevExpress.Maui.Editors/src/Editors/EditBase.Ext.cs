/*
 * Sets up the editor's per-instance state: the four icon image connectors, the appearance object,
 * and the forwarding of appearance changes to an invalidation event. Construction goes through
 * EnsureCtor, a one-time guard that runs OnBeforeCtor and then OnAfterCtor. The connector getters
 * call the same guard, so whichever runs first, the getter or the constructor, creates all four
 * connectors. Each connector's ActualSourceChanged is wired to raise IconPropertyChanged for its
 * icon type.
 */
namespace DevExpress.Maui.Editors {
    using System;
    using System.ComponentModel;
    using DevExpress.Maui.Core;
    using DevExpress.Maui.Core.Internal;
    using DevExpress.Maui.Editors.Internal;
    using Microsoft.Maui;
    using Microsoft.Maui.Controls;
    using Microsoft.Maui.Graphics;

    public abstract partial class EditBase : View, IEditController, IDXViewController, IAppearanceOwner {
        /// <summary>
        /// Backing delegates for the public icon-click events. The Has*Handler checks read these
        /// fields directly.
        /// </summary>
        EventHandler startIconClicked;
        EventHandler endIconClicked;
        EventHandler errorIconClicked;
        HandledEventHandler clearIconClicked;
        DXImageSourceConnector startIconImageSourceConnector;
        DXImageSourceConnector endIconImageSourceConnector;
        DXImageSourceConnector errorIconImageSourceConnector;
        DXImageSourceConnector clearIconImageSourceConnector;
        /// <summary>
        /// EnsureCtor sets this before running the hooks. A nested EnsureCtor call during
        /// OnBeforeCtor therefore returns at once instead of recursing.
        /// </summary>
        bool isCtorInitialized = false;

        /// <summary>
        /// CreateActualAppearance is abstract and is called here from the base constructor. An
        /// override therefore runs before the derived class's constructor body and must not rely on
        /// state that body sets. The assignment after EnsureCtor replaces the instance created in
        /// OnBeforeCtor.
        /// </summary>
        protected EditBase() {
            EnsureCtor();
            ActualAppearance = CreateActualAppearance();
        }

        protected void EnsureCtor() {
            if(isCtorInitialized) return;
            isCtorInitialized = true;
            OnBeforeCtor();
            OnAfterCtor();
        }
        /// <summary>
        /// An override that extends this should call the base. The connector fields and their
        /// ActualSourceChanged subscriptions are assigned only here.
        /// </summary>
        protected virtual void OnBeforeCtor() {
            ActualAppearance = CreateActualAppearance();
            startIconImageSourceConnector = new DXImageSourceConnector(this);
            endIconImageSourceConnector = new DXImageSourceConnector(this);
            errorIconImageSourceConnector = new DXImageSourceConnector(this);
            clearIconImageSourceConnector = new DXImageSourceConnector(this);
            // Going through the property getter re-enters EnsureCtor, which returns immediately
            // because the flag is already set.
            StartIconImageSourceConnector.ActualSourceChanged += (s, e) => {
                OnStartIconPropertyChanged(s);
            };
            EndIconImageSourceConnector.ActualSourceChanged += (s, e) => {
                OnEndIconPropertyChanged(s);
            };
            ErrorIconImageSourceConnector.ActualSourceChanged += (s, e) => {
                OnErrorIconPropertyChanged(s);
            };
            ClearIconImageSourceConnector.ActualSourceChanged += (s, e) => {
                OnClearIconPropertyChanged(s);
            };
        }
        protected virtual void OnAfterCtor() { }

        event System.EventHandler<DevExpress.Maui.Core.Internal.DXViewInvalidateEventArgs> invalidateView;
        event System.EventHandler<DevExpress.Maui.Core.Internal.DXViewInvalidateEventArgs> IDXViewController.InvalidateView {
            add { invalidateView += value; }
            remove { invalidateView -= value; }
        }

        protected abstract EditBaseActualAppearance CreateActualAppearance();

        /// <summary>
        /// Forwards appearance changes to InvalidateView subscribers and passes along whether the
        /// change came from a theme switch.
        /// </summary>
        void DevExpress.Maui.Core.Internal.IAppearanceOwner.OnAppearanceChanged(bool isThemeChanged) {
            invalidateView?.Invoke(this, new DevExpress.Maui.Core.Internal.DXViewInvalidateEventArgs(isThemeChanged));
        }
    }
}
