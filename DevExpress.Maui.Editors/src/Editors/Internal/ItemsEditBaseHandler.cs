/*
 * Provides the shared iOS handler for drop-down item editors. It maps ItemsEditBase properties
 * onto the native DXItemsEditBase control and answers that control's callbacks. The native control
 * calls an ItemsEditBaseDelegate, created in the constructor and returned from GetDelegate, which
 * forwards each callback to this handler through IDXItemsEditDelegateImpl. When the drop-down
 * needs content, GetContentView builds the element's collection view, converts it to a native view
 * and watches its MeasureInvalidated event to resize the open drop-down. Derived handlers supply
 * the display text and decide whether a value exists and how it is cleared.
 */
using System;
using Microsoft.Maui.Handlers;
using DevExpress.iOS.Editors;
using Microsoft.Maui.Controls;
using DevExpress.Maui.Core.Internal;
using Foundation;
using Microsoft.Maui.Platform;
using DevExpress.Maui.CollectionView;
using DevExpress.Maui.CollectionView.Internal;
using DevExpress.Maui.Editors;
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.iOS.Internal;

namespace DevExpress.Maui.Editors.Internal {
    public abstract class ItemsEditBaseHandler<TVirtualView, TNativeView> : EditBaseHandler<TVirtualView, TNativeView>, IDXItemsEditDelegateImpl, ITextEditDelegateImpl
        where TVirtualView : ItemsEditBase
        where TNativeView : DXItemsEditBase {
        /// <summary>
        /// Guards the resize that CollectionView_MeasureInvalidated dispatches, so that resize goes
        /// through this locker.
        /// </summary>
        DevExpress.Maui.Core.Internal.Locker locker_CollectionView_MeasureInvalidated = new DevExpress.Maui.Core.Internal.Locker();

        protected Microsoft.Maui.Controls.VisualElement CustomInternalEditor { get; set; }
        protected UIKit.UIView NativeCustomInternalEditor { get; set; }

        /// <summary>
        /// The delegate is created once per handler and keeps this handler as its implementation
        /// for as long as the handler lives.
        /// </summary>
        protected ItemsEditBaseHandler() : base() {
            ItemsEditBaseDelegate = new ItemsEditBaseDelegate<TNativeView>(this);
        }

        protected override ItemsEditBaseActualAppearance ActualAppearance { get { return Element.ActualAppearance; } }
        ItemsEditBaseDelegate<TNativeView> ItemsEditBaseDelegate { get; }

        protected override NSObject GetDelegate() {
            return ItemsEditBaseDelegate;
        }

        protected override void SetupNativeControl() {
            base.SetupNativeControl();
            UpdateDisplayText();
        }

        /// <summary>
        /// Returns early when the platform view is disposed. Unlike the image handler,
        /// base.UpdateValue runs only for properties not matched here.
        /// </summary>
        public override void UpdateValue(string property) {
            if(IsPlatformViewDisposed())
                return;
            switch(property) {
                case nameof(ItemsEditBase.Keyboard):
                    Control.ApplyKeyboard(Element.Keyboard);
                    break;
                case nameof(ItemsEditBase.ItemsSource):
                case nameof(ItemsEditBase.DisplayMember):
                    // A change to the items or the display member affects both the shown text and
                    // the native visual data, so both are refreshed together inside
                    // ThreadUtils.RunSafe.
                    ThreadUtils.RunSafe(UpdateDisplayTextAndVisualData);
                    break;
                case nameof(ItemsEditBase.ItemTemplate):
                    Element.UpdateCollectionViewItemTemplate();
                    break;
                // Pushes the element's open state into the native control. OnDropDownOpen and
                // OnDropDownClosed send the native state back the other way.
                case nameof(ItemsEditBase.IsDropDownOpen):
                    Control.IsDropDownOpen = Element.IsDropDownOpen;
                    break;
                case nameof(ItemsEditBase.KeepFocusOnItemSelection):
                    Control.KeepFocusOnItemSelection = Element.KeepFocusOnItemSelection;
                    break;
                case nameof(ItemsEditBase.DropDownItemFontSize):
                case nameof(ItemsEditBase.DropDownItemFontFamily):
                case nameof(ItemsEditBase.DropDownItemFontAttributes):
                    UpdateDropDownItemFont();
                    break;
                case nameof(ItemsEditBase.DropDownBackgroundColor):
                    Control.DropDownColor = ActualAppearance.DropDownBackgroundColor.ToUIColorDX();
                    break;
                case nameof(ItemsEditBase.DropDownItemTextColor):
                    Control.DropDownItemFontColor = ActualAppearance.DropDownItemTextColor.ToUIColorDX();
                    break;
                case nameof(ItemsEditBase.DropDownSelectedItemBackgroundColor):
                    Control.DropDownSelectedItemBackGroundColor = ActualAppearance.DropDownSelectedItemBackgroundColor.ToUIColorDX();
                    break;
                case nameof(ItemsEditBase.DropDownSelectedItemTextColor):
                    Control.DropDownSelectedItemTextColor = ActualAppearance.DropDownSelectedItemTextColor.ToUIColorDX();
                    break;
                case nameof(ItemsEditBase.DropDownItemPadding):
                    UpdateDropDownItemPadding();
                    break;
                case nameof(ItemsEditBase.IsReadOnly):
                    ((TNativeView)Control).IsReadOnly = Element.IsReadOnly;
                    break;
                // Any property not listed above goes to the base text-edit handler.
                default:
                    base.UpdateValue(property);
                    break;
            }
        }

        /// <summary>
        /// By default the value counts as empty, so HasValue reports false unless a derived handler
        /// overrides this.
        /// </summary>
        protected virtual bool IsValueEmpty { get { return true; } }


        /// <summary>
        /// Reapplies every drop-down setting after the base text settings. The collection view
        /// appearance is refreshed only when the element already has a collection view.
        /// </summary>
        protected override void UpdateAll() {
            if(IsPlatformViewDisposed())
                return;
            base.UpdateAll();
            Control.ApplyKeyboard(Element.Keyboard);
            UpdateDisplayText();
            UpdateDropDownItemFont();
            Control.IsDropDownOpen = Element.IsDropDownOpen;
            Control.DropDownItemFontColor = ActualAppearance.DropDownItemTextColor.ToUIColorDX();
            Control.DropDownColor = ActualAppearance.DropDownBackgroundColor.ToUIColorDX();
            Control.KeepFocusOnItemSelection = Element.KeepFocusOnItemSelection;
            ((TNativeView)Control).IsReadOnly = Element.IsReadOnly;
            UpdateDropDownItemPadding();
            // The collection view appearance is refreshed last, after the native drop-down
            // settings, once the view is built (EnsureCollectionView applies it when it builds it).
            if(Element.CollectionView != null)
                Element.UpdateCollectionViewAppearance();
        }

        /// <summary>
        /// Detaches the MeasureInvalidated handler that GetContentView attached, but only on an
        /// explicit dispose and only when a collection view exists.
        /// </summary>
        public override void Dispose(bool disposing) {
            if(disposing && Element.CollectionView != null)
                Element.CollectionView.MeasureInvalidated -= CollectionView_MeasureInvalidated;
            base.Dispose(disposing);
        }

        protected virtual void OnClearValue() {}

        /// <summary>
        /// Writes the native open state back into IsDropDownOpenProperty through
        /// SetValueFromRenderer, so the bindable property mirrors the native drop-down.
        /// </summary>
        protected virtual void OnDropDownOpen() {
            MauiReflection.IElementController.SetValueFromRenderer(Controller, ItemsEditBase.IsDropDownOpenProperty, true);
        }

        protected virtual void OnDropDownClosed() {
            MauiReflection.IElementController.SetValueFromRenderer(Controller, ItemsEditBase.IsDropDownOpenProperty, false);
        }

        internal override void UpdateAllFonts() {
            base.UpdateAllFonts();
            UpdateDropDownItemFont();
        }

        /// <summary>
        /// The drop-down item font is built from the element's font family, size and attributes and
        /// its auto-scaling flag. This is also called from UpdateAllFonts.
        /// </summary>
        void UpdateDropDownItemFont() {
            if(IsPlatformViewDisposed())
                return;
            Control.DropDownItemFont = CreateFont(Element.DropDownItemFontFamily, Element.DropDownItemFontSize, Element.DropDownItemFontAttributes, Element.FontAutoScalingEnabled);
        }

        void UpdateDropDownItemPadding() {
            if(IsPlatformViewDisposed())
                return;
            // MAUI Thickness and UIEdgeInsets order their sides differently, so each side is
            // mapped by name. For example, Thickness(1, 2, 3, 4), meaning left 1, top 2, right 3
            // and bottom 4, becomes UIEdgeInsets(2, 1, 4, 3).
            Control.DropDownItemPadding = new UIKit.UIEdgeInsets((nfloat)Element.DropDownItemPadding.Top, (nfloat)Element.DropDownItemPadding.Left, (nfloat)Element.DropDownItemPadding.Bottom, (nfloat)Element.DropDownItemPadding.Right);
        }

        /// <summary>
        /// Returns early when the control or element is gone. Otherwise it resizes the open
        /// drop-down frame on the element's dispatcher through the locker.
        /// </summary>
        void CollectionView_MeasureInvalidated(object sender, EventArgs e) {
            if(Control == null || Element == null)
                return;
            locker_CollectionView_MeasureInvalidated.DispatchLockedActionIfNotLocked(Element.Dispatcher, () => {
                ((TNativeView)Control)?.ResizeOpenFrame();
            });
        }

        #region IDXItemsEditDelegateImpl
        bool IDXItemsEditDelegateImpl.IsDataEmpty() {
            // Reports empty only when ItemsSource yields no first item. For example, an empty list
            // gives MoveNext false, negated to true. A null element or ItemsSource makes the
            // expression null, and GetValueOrDefault turns that into false.
            return (!Element?.ItemsSource?.GetEnumerator().MoveNext()).GetValueOrDefault();
        }
        string IDXItemsEditDelegateImpl.GetSelectedItemText() {
            return Element.DataProvider.RequestDisplayText();
        }
        void IDXItemsEditDelegateImpl.EnsureSelectionVisible() {
            Element.EnsureSelectionVisible();
        }
        bool IDXItemsEditDelegateImpl.HasValue() {
            return !IsValueEmpty;
        }
        void IDXItemsEditDelegateImpl.ClearValue() {
            OnClearValue();
        }
        void IDXItemsEditDelegateImpl.ApplyFilterText(string text) {
            Element.DataProvider.ApplyFilterText(text);
        }
        void IDXItemsEditDelegateImpl.DidOpenDropDown() {
            OnDropDownOpen();
        }
        void IDXItemsEditDelegateImpl.DidCloseDropDown() {
            OnDropDownClosed();
        }
        UIKit.UIView IDXItemsEditDelegateImpl.GetContentView() {
            return GetContentView();
        }
        /// <summary>
        /// Each call first detaches the MeasureInvalidated handler, so repeated calls cannot attach
        /// it twice.
        /// </summary>
        protected UIKit.UIView GetContentView() {
            if(Element.CollectionView != null)
                Element.CollectionView.MeasureInvalidated -= CollectionView_MeasureInvalidated;
            Element.EnsureCollectionView();
            var collectionView = Element.CollectionView;
            // If the collection view already has a ZenbeDorHandler, its existing platform view is
            // returned directly, and selection setup and the MeasureInvalidated subscription are
            // skipped.
            if(collectionView.Handler is ZenbeDorHandler collectionViewHandler)
                return (UIKit.UIView)collectionViewHandler.PlatformView;
            // Selection is applied and the resize listener attached before the collection view is
            // converted to a native view with the element's MauiContext.
            Element.SetCollectionViewSelection();
            collectionView.MeasureInvalidated += CollectionView_MeasureInvalidated;
            return (UIKit.UIView)collectionView.ToPlatform(Element.Handler.MauiContext);
        }
        /// <summary>
        /// The display text is updated first and the native visual data second; this is the work
        /// that UpdateValue runs for ItemsSource and DisplayMember.
        /// </summary>
        void UpdateDisplayTextAndVisualData() {
            UpdateDisplayText();
            ((TNativeView)Control).UpdateVisualData();
        }
        #endregion
        protected abstract void UpdateDisplayText();
    }
    /// <summary>
    /// Receives the native editor's callbacks and forwards each one to the handler. The base stores
    /// the implementation, and Impl casts it back to IDXItemsEditDelegateImpl.
    /// </summary>
    class ItemsEditBaseDelegate<T> : TextEditBaseDelegate<T>, IDXItemsEditDelegate where T : DXItemsEditBase {
        public ItemsEditBaseDelegate(IDXItemsEditDelegateImpl impl) : base(impl) { }
        protected new IDXItemsEditDelegateImpl Impl {
            get { return (IDXItemsEditDelegateImpl)base.Impl; }
        }
        void IDXItemsEditDelegate.ApplyFilterText(string text) {
            Impl?.ApplyFilterText(text);
        }
        void IDXItemsEditDelegate.ClearValue() {
            Impl?.ClearValue();
        }
        void IDXItemsEditDelegate.DidCloseDropDown() {
            Impl?.DidCloseDropDown();
        }
        void IDXItemsEditDelegate.DidOpenDropDown() {
            Impl?.DidOpenDropDown();
        }
        void IDXItemsEditDelegate.EnsureSelectionVisible() {
            Impl?.EnsureSelectionVisible();
        }
        UIKit.UIView IDXItemsEditDelegate.GetContentView() {
            return Impl?.GetContentView();
        }
        string IDXItemsEditDelegate.GetSelectedItemText() {
            return Impl?.GetSelectedItemText();
        }
        bool IDXItemsEditDelegate.HasValue() {
            // When no implementation is set, HasValue and IsDataEmpty both fall back to false, and
            // the methods returning references return null.
            return Impl?.HasValue() ?? false;
        }
        bool IDXItemsEditDelegate.IsDataEmpty() {
            return Impl?.IsDataEmpty() ?? false;
        }
    }
    /// <summary>
    /// Supplies native views for templated content by wrapping each MAUI view in a DXViewContainer.
    /// </summary>
    class TemplatedViewProvider : TemplatedViewProviderBase<UIKit.UIView> {
        public TemplatedViewProvider(Element parent, DataTemplate dataTemplate, bool isContent)
            : base(parent, dataTemplate, isContent) { }

        protected override UIKit.UIView GetNativeView(VisualElement view) {
            return new DXViewContainer(view, null);
        }
    }
}
