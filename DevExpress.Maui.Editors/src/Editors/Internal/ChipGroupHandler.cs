/*
 * Connects a MAUI ChipGroup to a native iOS DXChipGroupView. The handler pushes appearance values
 * such as background, spacing, padding, layout mode and scroll bar to the native view by property
 * name. On connect it installs a view provider as the native item source and a delegate that
 * reports native layout changes. The provider hands out one DXViewContainer per chip, cached in
 * the handler's dictionary. When the chip collection changes it raises ViewChanged, so the handler
 * reloads native items, and then disposes containers whose chips are gone. DXChipDelegate forwards
 * native tap, double-tap, long-press and clear-icon events to a single Chip, holding it only
 * weakly.
 */
using DevExpress.iOS.Editors;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using UIKit;

using System.Collections.Generic;
using System.Reflection;
using DevExpress.Maui.Core.Internal;
using System;
using Microsoft.Maui.Handlers;
using DevExpress.Maui.Core.iOS.Internal;
using System.Linq;

namespace DevExpress.Maui.Editors.Internal {
    /// <summary>
    /// Group-level native delegate whose tap callbacks do nothing; only layout changes are acted
    /// on.
    /// </summary>
    class DXChipGroupDelegate : Foundation.NSObject, IDXChipGroupDelegate {
        System.WeakReference chipGroupRef;
        ChipGroup ChipGroup {
            get {
                return chipGroupRef.Target as ChipGroup;
            }
        }
        Locker LayoutLocker { get; set; } = new Locker();

        public DXChipGroupDelegate(ChipGroup chipGroup) {
            chipGroupRef = new System.WeakReference(chipGroup);
        }

        void IDXChipGroupDelegate.DidConfirmedTap(DXChip chip) { }
        void IDXChipGroupDelegate.DidDoubleTap(DXChip chip) { }
        void IDXChipGroupDelegate.DidLongPress(DXChip chip) { }
        void IDXChipGroupDelegate.DidTap(DXChip chip) { }
        void IDXChipGroupDelegate.OnLayoutChanged() {
            // Turns a native layout change into a MAUI platform size change of the chip group, run
            // through LayoutLocker; the group is reached through a weak reference.
            LayoutLocker.DoLockedActionIfNotLocked(() => { MauiReflection.VisualElement.PlatformSizeChanged(ChipGroup); });
        }
    }
    public class ChipGroupHandler<T> : DXViewHandler<T, DXChipGroupView> where T : ChipGroup {
        internal CGViewProvider<T> viewProvider;
        DXChipGroupDelegate chipGroupDelegate;

        /// <summary>
        /// Maps a changed property name to the method that pushes it to the native view, and sends
        /// every other name to the base handler; except for the scroll bar, the values are read
        /// from ActualAppearance and not from the property itself.
        /// </summary>
        public override void UpdateValue(string propertyName) {
            switch(propertyName) {
                case nameof(View.BackgroundColor):
                    AssignBackgroundColor();
                    break;
                case nameof(ChipGroup.IsMultiline):
                    AssignLayoutMode();
                    break;
                case nameof(ChipGroup.Padding):
                    AssignPadding();
                    break;
                case nameof(ChipGroup.HorizontalSpacing):
                    AssignHorizontalSpacing();
                    break;
                case nameof(ChipGroup.VerticalSpacing):
                    AssignVerticalSpacing();
                    break;
                case nameof(ChipGroup.IsScrollBarVisible):
                    AssignScrollBarVisible();
                    break;
                default:
                    base.UpdateValue(propertyName);
                    break;
            }
        }

        #region Init
        internal virtual CGViewProvider<T> CreateViewProvider() {
            return new CGViewProvider<T>(this);
        }
        public ChipGroupHandler() {
        }
        /// <summary>
        /// Every Assign method except AssignScrollBarVisible reads from here, so overriding this
        /// changes each appearance value sent to the native view.
        /// </summary>
        protected virtual ChipGroupActualAppearance ActualAppearance => VirtualView.ActualAppearance;

        /// <summary>
        /// Filled lazily by the provider's GetViewByIndex and pruned by its RemoveUnusedContainers;
        /// holds one container per Chip instance.
        /// </summary>
        internal Dictionary<Chip, DXViewContainer> ChipViewContainers { get; }
            = new Dictionary<Chip, DXViewContainer>();

        protected override DXChipGroupView CreateNativeView() {
            return new DXChipGroupView();
        }
        /// <summary>
        /// Base connect runs first so Control exists, and the provider is connected (subscribed to
        /// the chip collection) before it becomes the native item source; ViewChanged is subscribed
        /// through WeakSubscriber, and AssignProperties then pushes all current values.
        /// </summary>
        protected override void ConnectHandler(DXChipGroupView nativeView) {
            base.ConnectHandler(nativeView);
            viewProvider = CreateViewProvider();
            viewProvider.Connect();
            viewProvider.ViewChanged += WeakSubscriber.Create<ChipGroupHandler<T>, EventArgs, EventHandler>(this,
                (x, s, e) => x.OnViewProviderViewChanged(s, e),
                (x, o) => ((CGViewProvider<T>)o).ViewChanged -= x.Handler,
                x => x.OnEvent
            ).Handler;
            if(Control.ItemViewProvider != viewProvider)
                Control.ItemViewProvider = viewProvider;
            chipGroupDelegate = new DXChipGroupDelegate(VirtualView);
            Control.WeakDelegate = chipGroupDelegate;
            AssignProperties();
        }
        /// <summary>
        /// viewProvider is null if ConnectHandler never ran; disconnecting it removes its
        /// chip-collection subscription before the base handler tears down.
        /// </summary>
        protected override void DisconnectHandler(DXChipGroupView platformView) {
            viewProvider?.Disconnect();
            base.DisconnectHandler(platformView);
        }

        protected override void Setup(DXChipGroupView platformView) {
            base.Setup(platformView);
            // Starts with the native scroll bar hidden; AssignScrollBarVisible later sets it from
            // the chip group's IsScrollBarVisible.
            platformView.IsScrollBarVisible = false;
        }
        protected override void UpdateAll() {
            if(IsPlatformViewDisposed())
                return;
            base.UpdateAll();
            AssignProperties();
        }
        /// <summary>
        /// Reflects over every public instance property of T and routes each name through
        /// UpdateValue, so mapped names such as IsMultiline reach their Assign method and all
        /// others are passed to the base handler.
        /// </summary>
        void AssignProperties() {
            if(IsPlatformViewDisposed())
                return;
            var properties = typeof(T).GetProperties(BindingFlags.Instance | BindingFlags.Public);
            foreach(var prop in properties) {
                UpdateValue(prop.Name);
            }
        }
        #endregion
        #region Update
        void AssignBackgroundColor() {
            if(IsPlatformViewDisposed())
                return;
            Control.BackgroundColor = ActualAppearance.BackgroundColor.ToIconUIColorDX();
        }
        void AssignVerticalSpacing() {
            if(IsPlatformViewDisposed())
                return;
            Control.VerticalItemSpacing = (nfloat)ActualAppearance.VerticalSpacing;
        }
        void AssignHorizontalSpacing() {
            if(IsPlatformViewDisposed())
                return;
            Control.HorizontalItemSpacing = (nfloat)ActualAppearance.HorizontalSpacing;
        }
        void AssignPadding() {
            if(IsPlatformViewDisposed())
                return;
            var padding = ActualAppearance.Padding;
            // UIEdgeInsets takes top, left, bottom, right, so each Thickness side is passed in
            // that order by name.
            Control.Padding = new UIKit.UIEdgeInsets((nfloat)padding.Top, (nfloat)padding.Left, (nfloat)padding.Bottom, (nfloat)padding.Right);
        }
        void AssignLayoutMode() {
            if(IsPlatformViewDisposed())
                return;
            // IsMultiline true selects Multiline, false selects SingleLine.
            Control.LayoutType = ActualAppearance.IsMultiline ? DXChipGroupLayoutType.Multiline : DXChipGroupLayoutType.SingleLine;
        }
        void AssignScrollBarVisible() {
            if (IsPlatformViewDisposed()) return;
            Control.IsScrollBarVisible = VirtualView.IsScrollBarVisible;
        }
        #endregion
        void OnViewProviderViewChanged(object sender, EventArgs e) {
            // Asks the native view to reload its items whenever the provider reports a chip
            // collection change.
            Control?.UpdateItems();
        }
    }

    /// <summary>
    /// Native item source for the chip group; it reaches the group and the handler only through
    /// weak references.
    /// </summary>
    class CGViewProvider<T> : Foundation.NSObject, IDXChipItemViewProvider where T : ChipGroup {
        protected T ChipGroup {
            get {
                return chipGroupRef.Target as T;
            }
        }
        WeakReference chipGroupRef;
        WeakReference handlerRef;
        Dictionary<Chip, DXViewContainer> chipViewContainers => Handler.ChipViewContainers;
        ChipGroupHandler<T> Handler => handlerRef.Target as ChipGroupHandler<T>;
        
        [System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Memory", "MA0001", Justification = "Use WeakSubscriber for event handling.")]
        internal event EventHandler ViewChanged;

        /// <summary>
        /// Counts only non-null chips, and gives 0 when the group or its Chips is null.
        /// </summary>
        public virtual int ItemCount => ChipGroup?.Chips?.Where(it => it != null)?.Count() ?? 0;
        /// <summary>
        /// Every item uses view type 0, and recycling does nothing.
        /// </summary>
        public virtual int GetViewTypeByIndex(int index) => 0;
        public void RecycleViewForIndexForViewType(UIView view, int index, int viewType) { }

        public CGViewProvider(ChipGroupHandler<T> handler) {
            handlerRef = new WeakReference(handler);
            chipGroupRef = CreateWeakReference(handler.VirtualView);
        }

        public void Connect() {
            InitView(Handler?.VirtualView);
        }
        public void Disconnect() {
            UnsubscribeFromCGEvents(Handler?.VirtualView);
        }

        /// <summary>
        /// Creates a container the first time a chip is asked for and caches it, so later calls for
        /// the same Chip instance return the same container.
        /// </summary>
        public virtual UIView GetViewByIndex(int index) {
            var chip = ChipGroup.Chips[index];
            if(!chipViewContainers.TryGetValue(chip, out var containers)) {
                containers = GetViewContainerForChip(chip);
                chipViewContainers.Add(chip, containers);
            }
            return containers;
        }

        public virtual void UpdateView(UIView view, int index) {
            // A chip that is not visible, or a chip group that is no longer reachable, hides the
            // view.
            view.Hidden = !(ChipGroup?.Chips[index].IsVisible ?? false);
        }

        #region Init
        internal virtual void InitView(T _chipGroup) {
            chipGroupRef = _chipGroup == null ? null : CreateWeakReference(_chipGroup);
            SubscribeCGEvents(_chipGroup);
        }
        DXViewContainer GetViewContainerForChip(Chip chip) {
            var chipGroup = ChipGroup;
            if (chipGroup == null) return null;
            // Passes the group's PlatformSizeChangedAction to the container as WeakUpdate.
            return new DXViewContainer(chip) {
                WeakUpdate = ((ChipGroup)chipGroup)?.PlatformSizeChangedAction,
            };
        }

        void RemoveUnusedContainers() {
            var strongChipGroup = ChipGroup;
            // Iterates over a ToList snapshot because entries are removed inside the loop; with A,
            // B and C cached and B removed from Chips, only B's container is dropped and disposed.
            foreach(var chip in chipViewContainers.Keys.Where(it => !strongChipGroup.Chips.Contains(it)).ToList()) {
                var chipViewContainer = chipViewContainers[chip];
                chipViewContainers.Remove(chip);
                chipViewContainer?.Dispose();
            }
        }

        void SubscribeCGEvents(T chipGroup) {
            if(chipGroup == null) return;
            chipGroup.ChipsCollectionChanged += OnChipsCollectionChanged;
        }
        void UnsubscribeFromCGEvents(T chipGroup) {
            if(chipGroup == null) return; 
            chipGroup.ChipsCollectionChanged -= OnChipsCollectionChanged;
        }
        [System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Memory", "MA0003", Justification = "Approved by test.")]
        void OnChipsCollectionChanged(object sender, EventArgs e) {
            ViewChanged?.Invoke(this, EventArgs.Empty);
            RemoveUnusedContainers();
        }
        WeakReference CreateWeakReference(T virtualView) {
            return new WeakReference(virtualView);
        }
        #endregion
    }

    /// <summary>
    /// Per-chip native delegate that raises the matching Chip event for tap, double tap, long press
    /// and clear-icon tap; nothing is raised once the chip is no longer reachable, and confirmed
    /// taps and layout changes are ignored.
    /// </summary>
    class DXChipDelegate : Foundation.NSObject, IDXChipDelegate {
        WeakReference chipRef;
        public DXChipDelegate(Chip chip) {
            chipRef = new WeakReference(chip);
        }
        Chip Chip => chipRef.Target as Chip;

        public void DidTap(DXChip b) {
            Chip?.RaiseTap();
        }

        public void DidConfirmedTap(DXChip b) { }

        public void DidDoubleTap(DXChip b) {
            Chip?.RaiseDoubleTap();
        }

        public void DidLongPress(DXChip b) {
            Chip?.RaiseLongPress();
        }
        public void ClearIconDidTap(DXChip b, DXIconSettings dXIconSettings) {
            Chip?.RaiseRemoveIconClicked();
        }
        public void OnLayoutChanged() {
        }
    }
}
