/*
 * Shows a combo box's item list inside a picker container. It holds the editor weakly and gives a
 * PickerContainerTracker the settings, views and callbacks the tracker asks for through its owner
 * interface. Show and Close drive the tracker. The tracker calls back to build the content (the
 * editor's collection view, styled from its actual appearance) and an optional filter editor, and
 * to report that the container is showing or closing. The editor's IsDropDownOpen goes true after
 * a show and false when the container reports that it closed. Most owner settings are fixed: a
 * half-expanded sheet at ratio 0.5, buttons at the bottom, and no clear text, title view, extra
 * buttons or view model.
 */
using System;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using DevExpress.Maui.Controls;
using DevExpress.Maui.CollectionView;
using DevExpress.Maui.Core;
using DevExpress.Data.Extensions;
using DevExpress.Maui.Core.Internal;
using Microsoft.Maui.Platform;
using System.Collections.Generic;
using CoreGraphics;
using DevExpress.Maui.Editors.Internal;
using UIKit;
using ObjCRuntime;
using Foundation;
using DevExpress.iOS.Platform;
using DevExpress.iOS.Editors;
namespace DevExpress.Maui.Editors.Internal {
    class ComboBoxContentContainerController : NSObject, PickerContainerTracker.IPickerContainerTrackerOwner, IDXContentContainerController {
        /// <summary>
        /// Held weakly, so the controller does not keep the editor alive; Owner returns null once
        /// the editor has been collected.
        /// </summary>
        WeakReference ownerRef;
        public ComboBoxContentContainerController(ComboBoxEdit edit) {
            ownerRef = new WeakReference(edit);
            PickerTracker = new PickerContainerTracker(this, edit);
        }
        public PickerContainerTracker PickerTracker { get; set; }
        public bool IsOpened => PickerTracker?.IsOpened ?? false;
        ComboBoxEdit Owner => ownerRef?.Target as ComboBoxEdit;
        string PickerContainerTracker.IPickerContainerTrackerOwner.PickerTitle => Owner.LabelText;
        /// <summary>
        /// When the editor's mode maps to no picker mode, GetValueOrDefault falls back to the
        /// enum's default value.
        /// </summary>
        PickerShowMode PickerContainerTracker.IPickerContainerTrackerOwner.DisplayContainer => DropDownShowModeHelper.ToPickerShowMode(Owner.PickerShowMode).GetValueOrDefault();
        /// <summary>
        /// Fixed to half expanded; values the tracker assigns here and to the ratio below are
        /// discarded.
        /// </summary>
        BottomSheetState PickerContainerTracker.IPickerContainerTrackerOwner.PickerBottomSheetState { get => BottomSheetState.HalfExpanded; set { } }
        double PickerContainerTracker.IPickerContainerTrackerOwner.PickerBottomSheetHalfExpandedRatio { get => 0.5; set { } }
        INavigation PickerContainerTracker.IPickerContainerTrackerOwner.Navigation => Owner.Navigation;
        string PickerContainerTracker.IPickerContainerTrackerOwner.ClearButtonText => null;
        PickerPageButtonPosition PickerContainerTracker.IPickerContainerTrackerOwner.PickerPageButtonPosition => PickerPageButtonPosition.Bottom;
        ImageSource PickerContainerTracker.IPickerContainerTrackerOwner.ClearButtonIcon => Owner.ClearIcon;
        View PickerContainerTracker.IPickerContainerTrackerOwner.GetPickerTitleView(out bool isSet) { isSet = false; return null; }
        IPickerContainerActualAppearance PickerContainerTracker.IPickerContainerTrackerOwner.ActualAppearance => Owner.ActualAppearance;
        public VisibilityState ClearButtonVisibility => VisibilityState.Never;
        public DataTemplate PickerContentTemplate => null;
        /// <summary>
        /// Requests focus first and shows the picker on a later dispatcher pass. IsDropDownOpen is
        /// raised only after the tracker's Show call, and each step is skipped if the editor is
        /// gone.
        /// </summary>
        public void Show() {
            Owner?.Focus();
            Owner?.Dispatcher?.Dispatch(() => {
                PickerTracker?.Show();
                if(Owner != null)
                    Owner.IsDropDownOpen = true;
            });
        }
        /// <summary>
        /// Returns false without closing when there is no tracker, or when the picker is open and
        /// the call came from a focus loss. Otherwise it closes the tracker and returns true. For
        /// example, Close(true) leaves an open picker open, while Close(false) closes it.
        /// </summary>
        public bool Close(bool onLostFocus) {
            if(PickerTracker == null)
                return false;
            if(PickerTracker.IsOpened & onLostFocus) {
                return false;
            }
            PickerTracker.Close();
            return true;
        }
        public void Update() {
            PickerTracker?.Update();
        }
        IList<PickerContainerTracker.ButtonInfo> PickerContainerTracker.IPickerContainerTrackerOwner.GetButtonInfos() {
            return null;
        }
        /// <summary>
        /// Counterpart of Show: keeps IsDropDownOpen in step when the tracker reports that the
        /// container has closed.
        /// </summary>
        void PickerContainerTracker.IPickerContainerTrackerOwner.OnContainerClose() {
            if(Owner != null)
                Owner.IsDropDownOpen = false;
        }
        /// <summary>
        /// Creates the collection view on demand and detaches it from any earlier parent so the
        /// same instance can sit in the new container. It then restyles the view and returns it.
        /// </summary>
        View PickerContainerTracker.IPickerContainerTrackerOwner.CreateContentLayout() {
            Owner.EnsureCollectionView();
            ReuseElement(Owner.CollectionView);
            ApplyCollectionViewAppearance(Owner.CollectionView);
            return Owner.CollectionView;
        }
        /// <summary>
        /// Removes separators and makes the item background transparent. Normal and selected items
        /// share the item padding; the colors and font size come from the picker appearance.
        /// </summary>
        void ApplyCollectionViewAppearance(ZenbeDor collectionView) {
            var actualAppearance = (IPickerContainerActualAppearance)Owner.ActualAppearance;
            collectionView.ItemSeparatorThickness = 0.0d;
            collectionView.ItemAppearance.ContentPadding = actualAppearance.PickerItemPadding;
            collectionView.ItemAppearance.BackgroundColor = Colors.Transparent;
            collectionView.SelectedItemAppearance.ContentPadding = actualAppearance.PickerItemPadding;
            collectionView.ItemAppearance.TextColor = actualAppearance.PickerItemTextColor;
            collectionView.ItemAppearance.FontSize = actualAppearance.PickerItemFontSize;
            collectionView.SelectedItemAppearance.BackgroundColor = actualAppearance.PickerSelectedItemBackgroundColor;
            collectionView.SelectedItemAppearance.TextColor = actualAppearance.PickerSelectedItemTextColor;
        }
        /// <summary>
        /// Returns null, so no search panel is added, when filtering is off; otherwise it reuses
        /// the editor's filter editor the same way as the list.
        /// </summary>
        View PickerContainerTracker.IPickerContainerTrackerOwner.CreateSearchPanel() {
            if(!Owner.IsFilterEnabled)
                return null;
            Owner.EnsureFilterTextEditor();
            ReuseElement(Owner.FilterTextEditor);
            return Owner.FilterTextEditor;
        }
        /// <summary>
        /// Removes the element from its parent's logical children and clears Parent, so a view kept
        /// on the editor can be hosted again.
        /// </summary>
        static void ReuseElement(View element) {
            element.Parent?.RemoveLogicalChild(element);
            element.Parent = null;
        }
        bool PickerContainerTracker.IPickerContainerTrackerOwner.OnContainerShowing(PickerShowMode displayContainer, object container) {
            return Owner.RaisePickerShowing(displayContainer, container);
        }
        IPickerContentViewModel PickerContainerTracker.IPickerContainerTrackerOwner.CreatePickerViewModel() {
            return null;
        }
    }
}
