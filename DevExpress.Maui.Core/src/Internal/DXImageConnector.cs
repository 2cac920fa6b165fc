/*
 * Shows an icon inside a parent element, either as a DXImage built from an image source or, when
 * no source is set, as custom content hosted by a DXContentConnector. Source and custom-icon
 * values arrive through connector events, and state changes funnel into Update, which does nothing
 * until ForceLoad runs on the parent's first ParentChanging. Update sets the visibility of both
 * hosts, pushes the source and appearance settings into the image, then picks ActualView.
 * Assigning ActualView applies the size limits to that view and raises ActualViewChanged.
 */
using System;
using System.Collections.Generic;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace DevExpress.Maui.Core.Internal {
    public class DXImageConnector {
        public const Aspect DefaultIconAspect = Aspect.AspectFit;
        readonly Element parent;
        /// <summary>
        /// Callbacks that insert or remove a child view in the parent's visual tree; they are also
        /// handed to the content connector, so both the image and the custom content go through the
        /// same list.
        /// </summary>
        readonly Action<View> addView;
        readonly Action<View> removeView;
        readonly DXContentConnector contentConnector;
        /// <summary>
        /// Stays false until ForceLoad; while false, setters only store values and Update returns
        /// early, so no child views are created.
        /// </summary>
        bool isLoaded;
        public DXActualImageSource Source {
            get { return source; }
            set { SetPropertyHelper.Set(ref source, value, OnSourceChanged); }
        }
        DXActualImageSource source;
        DXContentBundle CustomIcon {
            get { return customIcon; }
            set { SetPropertyHelper.Set(ref customIcon, value, OnCustomIconChanged); }
        }
        DXContentBundle customIcon;
        public View ActualView {
            get { return actualView; }
            private set { SetPropertyHelper.Set(ref actualView, value, OnActualViewChanged); }
        }
        View actualView;
        public event EventHandler<ValueChangedEventArgs<View>> ActualViewChanged;
        public bool IsVisible { get { return isVisible; } set { SetPropertyHelper.Set(ref isVisible, value, OnIsVisibleChanged); } }
        bool isVisible = true;
        public double IconWidth { get { return iconWidth; } set { SetPropertyHelper.Set(ref iconWidth, value, OnSizeChanged); } }
        /// <summary>
        /// NaN in any of these size fields means unset: SetSize clears the matching request
        /// property on ActualView instead of assigning a number.
        /// </summary>
        double iconWidth = double.NaN;
        public double IconHeight { get { return iconHeight; } set { SetPropertyHelper.Set(ref iconHeight, value, OnSizeChanged); } }
        double iconHeight = double.NaN;
        public double IconMinWidth { get { return iconMinWidth; } set { SetPropertyHelper.Set(ref iconMinWidth, value, OnSizeChanged); } }
        double iconMinWidth = double.NaN;
        public double IconMinHeight { get { return iconMinHeight; } set { SetPropertyHelper.Set(ref iconMinHeight, value, OnSizeChanged); } }
        double iconMinHeight = double.NaN;
        public double IconMaxWidth { get { return iconMaxWidth; } set { SetPropertyHelper.Set(ref iconMaxWidth, value, OnSizeChanged); } }
        double iconMaxWidth = double.NaN;
        public double IconMaxHeight { get { return iconMaxHeight; } set { SetPropertyHelper.Set(ref iconMaxHeight, value, OnSizeChanged); } }
        double iconMaxHeight = double.NaN;
        public bool IconColorizationEnabled {
            get { return iconColorizationEnabled; }
            set { SetPropertyHelper.Set(ref iconColorizationEnabled, value, UpdateImageProperties); }
        }
        bool iconColorizationEnabled = true;
        public Color IconColor { get { return iconColor; } set { SetPropertyHelper.Set(ref iconColor, value, OnImagePropertyChanged); } }
        Color iconColor;
        public Aspect IconAspect { get { return iconAspect; } set { SetPropertyHelper.Set(ref iconAspect, value, OnImagePropertyChanged); } }
        Aspect iconAspect;
        public bool IsOpaque { get { return isOpaque; } set { SetPropertyHelper.Set(ref isOpaque, value, OnImagePropertyChanged); } }
        bool isOpaque;
        public bool IsAnimationPlaying { get { return isAnimationPlaying; } set { SetPropertyHelper.Set(ref isAnimationPlaying, value, OnImagePropertyChanged); } }
        public bool ActualIsVisible { get { return IsVisible && (Source.Source != null); } }
        bool isAnimationPlaying;
        /// <summary>
        /// Child views go through the DXViewBase's VisualChildrenCore list, and Source and
        /// CustomIcon follow the values published by the two connectors.
        /// </summary>
        public DXImageConnector(DXViewBase parent, DXImageSourceConnector imageSourceConnector, DXContentBundleConnector customIconConnector = null) : this(parent, x => parent.VisualChildrenCore.Add(x), x => parent.VisualChildrenCore.Remove(x)) {
            imageSourceConnector.ActualSourceChanged += (s, e) => Source = e.NewValue;
            if(customIconConnector != null) {
                customIconConnector.ActualContentChanged += (s, e) => CustomIcon = e.NewValue;
            }
        }
        public DXImageConnector(Element parent, Action<View> addView, Action<View> removeView) {
            this.parent = parent;
            // Loading is deferred until the parent is about to be attached; ForceLoad then runs
            // one full Update with all values gathered so far, and later ParentChanging events do
            // nothing.
            this.parent.ParentChanging += (s, e) => ForceLoad();
            this.addView = addView;
            this.removeView = removeView;
            contentConnector = new DXContentConnector(this.parent, this.addView, this.removeView);
            contentConnector.IsVisible = false;
        }
        public void ForceLoad() {
            if(isLoaded) {
                return;
            }
            isLoaded = true;
            Update();
        }
        void OnSourceChanged() {
            Update();
        }
        void OnCustomIconChanged() {
            // The bundle is handed over even when the image source wins, so the content is ready
            // if the source later becomes null.
            contentConnector.ContentBundle = CustomIcon;
            Update();
        }
        void OnIsVisibleChanged() {
            Update();
        }
        void OnImagePropertyChanged() {
            UpdateImageProperties();
        }
        void OnSizeChanged() {
            UpdateSize();
        }
        void OnActualViewChanged(View ov, View nv) {
            UpdateSize();
            ActualViewChanged?.Invoke(this, new ValueChangedEventArgs<View>(ov, nv));
        }
        /// <summary>
        /// The order matters: UpdateImage creates or hides the image before the source and
        /// appearance are applied, UpdateImageProperties only touches a visible image, and
        /// UpdateActualView reads the visibility and the content view that the earlier steps
        /// settled.
        /// </summary>
        void Update() {
            if(!isLoaded) {
                return;
            }
            UpdateContentConnector();
            UpdateImage();
            UpdateImageSource();
            UpdateImageProperties();
            UpdateActualView();
        }
        void UpdateImage() {
            // The image is hidden, not removed, when the connector is invisible or a custom icon
            // is shown, so it can be reused later.
            if(!IsVisible || UseCustomIcon()) {
                if(Image != null) {
                    Image.IsVisible = false;
                }
                return;
            }
            if(Image == null) {
                if(Source.Source != null) {
                    Image = new DXImage();
                    // An explicitly set BindingContext keeps the image from inheriting the
                    // parent's binding context.
                    Image.BindingContext = null;
                    addView(Image);
                }
            }
            if(Image != null) {
                // IsVisible is true at this point, so this reduces to whether a source is present:
                // a source that becomes null hides the existing image.
                Image.IsVisible = Source.Source != null ? IsVisible : false;
            }
        }
        void UpdateImageSource() {
            if(Image != null) {
                Image.Source = Source.Source;
            }
        }
        void UpdateContentConnector() {
            if(!IsVisible || !UseCustomIcon()) {
                contentConnector.IsVisible = false;
                return;
            }
            contentConnector.IsVisible = true;
        }
        void UpdateActualView() {
            if(!IsVisible) {
                ActualView = null;
                return;
            }
            if(UseCustomIcon()) {
                ActualView = contentConnector.ActualView;
                return;
            }
            // The ?? operator binds tighter than ?:, so a null image counts as not visible and
            // ActualView becomes null.
            ActualView = Image?.IsVisible ?? false ? Image : null;
        }
        void UpdateImageProperties() {
            if(Image != null && Image.IsVisible) {
                // Font icons are coloured by setting the glyph colour on the FontImageSource the
                // image shows, with TintColor cleared; other sources use TintColor.
                if(IconColorizationEnabled && IconColor != null) {
                    if(Source.Source is FontImageSource) {
                        ((FontImageSource)Source.Source).Color = IconColor;
                        Image.TintColor = null;
                    }
                    else {
                        Image.TintColor = IconColor;
                    }
                }
                else {
                    if(Source.Source != null) {
                        if(Source.Source is FontImageSource) {
                            ((FontImageSource)Source.Source).Color = ((FontImageSource)Source.OriginalSource).Color;
                        }
                    }
                    Image.TintColor = null;
                }
                Image.Aspect = IconAspect;
                Image.IsOpaque = IsOpaque;
                Image.IsAnimationPlaying = IsAnimationPlaying;
            }
        }
        /// <summary>
        /// Runs when ActualView or a size field changes, so the limits follow the view when it
        /// switches between image and custom content.
        /// </summary>
        void UpdateSize() {
            if(ActualView != null) {
                SetSize(ActualView, View.WidthRequestProperty, IconWidth);
                SetSize(ActualView, View.HeightRequestProperty, IconHeight);
                SetSize(ActualView, View.MinimumWidthRequestProperty, IconMinWidth);
                SetSize(ActualView, View.MinimumHeightRequestProperty, IconMinHeight);
                SetSize(ActualView, View.MaximumWidthRequestProperty, IconMaxWidth);
                SetSize(ActualView, View.MaximumHeightRequestProperty, IconMaxHeight);
            }
        }
        DXImage Image { get; set; }
        bool UseCustomIcon() {
            // An image source takes precedence; the custom icon is used only when there is no
            // source and the bundle has content or a template.
            return (Source.Source == null) && ((CustomIcon.Content != null) || (CustomIcon.Template != null));
        }
        static void SetSize(View view, BindableProperty property, double value) {
            // Example: an IconWidth of NaN clears WidthRequest on the view, while 24 sets
            // WidthRequest to 24.
            if(double.IsNaN(value)) {
                view.ClearValue(property);
            }
            else {
                view.SetValue(property, value);
            }
        }
    }
}
