/*
 * Shows the slider value in a DXPopup anchored to a basis view: above it when horizontal, to its
 * left when vertical. Most styling properties pass straight through to the container's text label.
 * The popup spans the basis view's full length along the slider axis and is resized whenever the
 * basis view's width or height changes. When the thumb moves along the axis, the container lays
 * out again so the label follows the thumb. Show opens the popup and sizes it; Hide only closes
 * it, so the same popup and container are reused.
 */
using System.ComponentModel;
using DevExpress.Maui.Controls;
using DevExpress.Maui.Core;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
namespace DevExpress.Maui.Editors.Internal {
    class DXSliderTooltip : Element {
        View popupBasis;
        DXPopup popup;
        DXSliderTooltipContainer container;
        public DXSliderTooltip(View popupBasis, DXSliderThumb thumb) {
            this.popupBasis = popupBasis;
            // Basis size changes resize the popup, and thumb moves re-lay out the label. See the
            // two handlers at the end.
            popupBasis.PropertyChanged += OnPopupBasisPropertyChanged;
            thumb.PropertyChanged += OnThumbPropertyChanged;
            // The popup has no shadow, no rounded corners and a transparent background, so only
            // the label's own background and corners show.
            popup = new DXPopup();
            popup.Placement = Placement.Top;
            popup.PlacementTarget = popupBasis;
            popup.AllowShadow = false;
            popup.CornerRadius = 0;
            popup.BackgroundColor = Colors.Transparent;
            // The container receives the thumb so it can centre the label over the thumb's
            // position.
            container = new DXSliderTooltipContainer(thumb);
            popup.Content = container;
        }
        /// <summary>
        /// Sizing and styling properties from here on forward directly to the container's text
        /// label. The tooltip keeps no copy of them.
        /// </summary>
        protected internal double MinimumWidthRequest {
            get { return container.TextLabel.MinimumWidthRequest; }
            set { container.TextLabel.MinimumWidthRequest = value; }
        }
        protected internal double MinimumHeightRequest {
            get { return container.TextLabel.MinimumHeightRequest; }
            set { container.TextLabel.MinimumHeightRequest = value; }
        }
        protected internal Thickness Padding {
            get { return container.TextLabel.Padding; }
            set { container.TextLabel.Padding = value; }
        }
        protected internal CornerRadius CornerRadius {
            get { return container.TextLabel.CornerRadius; }
            set { container.TextLabel.CornerRadius = value; }
        }
        protected internal Color TextColor {
            get { return container.TextLabel.TextColor; }
            set { container.TextLabel.TextColor = value; }
        }
        protected internal string FontFamily {
            get { return container.TextLabel.FontFamily; }
            set { container.TextLabel.FontFamily = value; }
        }
        protected internal double FontSize {
            get { return container.TextLabel.FontSize; }
            set { container.TextLabel.FontSize = value; }
        }
        protected internal FontAttributes? FontAttributes {
            get { return container.TextLabel.FontAttributes; }
            set { container.TextLabel.FontAttributes = value; }
        }
        protected internal bool FontAutoScalingEnabled {
            get { return container.TextLabel.FontAutoScalingEnabled; }
            set { container.TextLabel.FontAutoScalingEnabled = value; }
        }
        protected internal Color BackgroundColor {
            get { return container.TextLabel.BackgroundColor; }
            set { container.TextLabel.BackgroundColor = value; }
        }
        /// <summary>
        /// The container turns Indent into padding across the slider axis.
        /// </summary>
        protected internal double Indent {
            get { return container.Indent; }
            set { container.Indent = value; }
        }
        /// <summary>
        /// Reads the container's orientation, which UpdateContainerSize also relies on to choose
        /// the dimension to stretch.
        /// </summary>
        protected internal StackOrientation Orientation {
            get { return container.Orientation; }
            set {
                // Set first so that UpdateContainerSize below sees the new orientation.
                container.Orientation = value;
                if (value == StackOrientation.Horizontal)
                    popup.Placement = Placement.Top;
                else
                    popup.Placement = Placement.Left;
                // The stretched dimension switches with the orientation, so the sizes are
                // recomputed right away.
                UpdateContainerSize();
            }
        }
        /// <summary>
        /// Setting Value or DisplayFormat makes the container re-render the label text.
        /// </summary>
        protected internal double Value {
            get { return container.Value; }
            set { container.Value = value; }
        }
        protected internal string DisplayFormat {
            get { return container.DisplayFormat; }
            set { container.DisplayFormat = value; }
        }
        protected internal DXPopup Popup { get { return popup; } }
        protected internal DXSliderTooltipContainer Container { get { return container; } }
        protected internal DXContentPresenter TextLabel { get { return container.TextLabel; } }
        protected internal void Show() {
            // Opens the popup and then sizes it from the basis view's current width or height.
            popup.Show(null);
            UpdateContainerSize();
        }
        protected internal void Hide() {
            // Only closes the popup. Show can open the same popup again.
            popup.IsOpen = false;
        }
        /// <summary>
        /// Horizontal: clears any height request and sets the popup and container width to the
        /// basis width (a basis 300 wide gives both a width of 300, with height from content).
        /// Vertical mirrors this with heights. Clearing the other dimension drops a request left
        /// over from the previous orientation.
        /// </summary>
        void UpdateContainerSize() {
            if (Orientation == StackOrientation.Horizontal) {
                popup.ClearValue(View.HeightRequestProperty);
                container.ClearValue(View.HeightRequestProperty);
                popup.WidthRequest = popupBasis.Width;
                container.WidthRequest = popupBasis.Width;
            } else {
                popup.ClearValue(View.WidthRequestProperty);
                container.ClearValue(View.WidthRequestProperty);
                popup.HeightRequest = popupBasis.Height;
                container.HeightRequest = popupBasis.Height;
            }
        }
        void OnPopupBasisPropertyChanged(object sender, PropertyChangedEventArgs e) {
            // Property names are compared as plain strings, so only Width and Height changes
            // trigger a resize.
            if (e.PropertyName == "Width" || e.PropertyName == "Height")
                UpdateContainerSize();
        }
        void OnThumbPropertyChanged(object sender, PropertyChangedEventArgs e) {
            // && binds tighter than ||: only X changes when horizontal, or Y changes when
            // vertical, trigger layout again, so the label recentres on the thumb.
            if (e.PropertyName == "X" && Orientation == StackOrientation.Horizontal || e.PropertyName == "Y" && Orientation == StackOrientation.Vertical)
                container.InvalidateMeasure();
        }
    }
}
