/*
 * Turns a DXContentBundle into the single view shown inside a parent element and keeps that view's
 * text styling in sync. Non-View content without a template is shown through one reusable label
 * whose Text is the content's ToString(). A template creates a new view only when the template
 * changes or no view exists yet, and View content is used as is. Views enter and leave through the
 * add and remove callbacks, while the label is added once and afterwards only shown or hidden.
 * Nothing is built until ForceLoad runs.
 */
using System;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Layouts;
using Microsoft.Maui.Handlers;
using DevExpress.Maui.Core;

namespace DevExpress.Maui.Core.Internal {
    public class DXContentConnector {
        public readonly static TextAlignment DefaultHorizontalAlignment = TextAlignment.Start;
        public readonly static TextAlignment DefaultVerticalAlignment = TextAlignment.Start;
        public readonly static LineBreakMode DefaultTextLineBreakMode = LineBreakMode.WordWrap;
        public readonly static int DefaultTextMaxLines = -1;
        public readonly static double DefaultTextLineHeight = -1d;
        public readonly static bool DefaultFontAutoScalingEnabled = true;
        /// <summary>
        /// Left at the default value of 0, as is DefaultTextCharacterSpacing below.
        /// </summary>
        public readonly static double DefaultFontSize;
        public readonly static double DefaultTextCharacterSpacing;
        /// <summary>
        /// Marks the view's binding context as owned elsewhere, so content changes stop overwriting
        /// it.
        /// </summary>
        readonly static object StopUpdateBindingContext = new object();
        readonly Element parent;
        readonly Action<View> addView;
        readonly Action<View> removeView;
        DXContentBundle contentBundle;
        View actualView;
        bool isLoaded;
        Color textColor;
        string fontFamily;
        FontAttributes? fontAttributes;
        TextDecorations? textDecorations;
        TextTransform? textTransform;
        bool isVisible = true;
        TextAlignment textHorizontalAlignment = DefaultHorizontalAlignment;
        TextAlignment textVerticalAlignment = DefaultVerticalAlignment;
        double fontSize = DefaultFontSize;
        bool fontAutoScalingEnabled = DefaultFontAutoScalingEnabled;
        LineBreakMode textLineBreakMode = DefaultTextLineBreakMode;
        double textCharacterSpacing = DefaultTextCharacterSpacing;
        int textMaxLines = DefaultTextMaxLines;
        double textLineHeight = DefaultTextLineHeight;

        public DXContentBundle ContentBundle {
            get { return contentBundle; }
            set { SetPropertyHelper.Set(ref contentBundle, value, OnContentBundleChanged); }
        }
        public bool IsVisible {
            get { return isVisible; }
            set { SetPropertyHelper.Set(ref isVisible, value, OnIsVisibleChanged); }
        }
        public View ActualView {
            get { return actualView; }
            private set { SetActualView(value); }
        }

        public event EventHandler<ValueChangedEventArgs<View>> ActualViewChanged;

        public TextAlignment TextHorizontalAlignment {
            get { return textHorizontalAlignment; }
            set { SetPropertyHelper.Set(ref textHorizontalAlignment, value, ApplyTextProperties); }
        }
        public TextAlignment TextVerticalAlignment {
            get { return textVerticalAlignment; }
            set { SetPropertyHelper.Set(ref textVerticalAlignment, value, ApplyTextProperties); }
        }
        public Color TextColor {
            get { return textColor; }
            set {
                SetPropertyHelper.Set(ref textColor, value, ApplyTextProperties);
            }
        }
        public TextDecorations? TextDecorations {
            get { return textDecorations; }
            set { SetPropertyHelper.Set(ref textDecorations, value, ApplyTextProperties); }
        }
        public TextTransform? TextTransform {
            get { return textTransform; }
            set { SetPropertyHelper.Set(ref textTransform, value, ApplyTextProperties); }
        }
        public LineBreakMode TextLineBreakMode {
            get { return textLineBreakMode; }
            set { SetPropertyHelper.Set(ref textLineBreakMode, value, ApplyTextProperties); }
        }
        public double TextCharacterSpacing {
            get { return textCharacterSpacing; }
            set { SetPropertyHelper.Set(ref textCharacterSpacing, value, ApplyTextProperties); }
        }
        public int TextMaxLines {
            get { return textMaxLines; }
            set { SetPropertyHelper.Set(ref textMaxLines, value, ApplyTextProperties); }
        }
        public double TextLineHeight {
            get { return textLineHeight; }
            set { SetPropertyHelper.Set(ref textLineHeight, value, ApplyTextProperties); }
        }

        public string FontFamily {
            get { return fontFamily; }
            set {
                SetPropertyHelper.Set(ref fontFamily, value, ApplyTextProperties);
            }
        }
        public double FontSize {
            get { return fontSize; }
            set {
                SetPropertyHelper.Set(ref fontSize, value, ApplyTextProperties);
            }
        }
        public FontAttributes? FontAttributes {
            get { return fontAttributes; }
            set {
                SetPropertyHelper.Set(ref fontAttributes, value, ApplyTextProperties);
            }
        }
        public bool FontAutoScalingEnabled {
            get { return fontAutoScalingEnabled; }
            set {
                SetPropertyHelper.Set(ref fontAutoScalingEnabled, value, ApplyTextProperties);
            }
        }

        /// <summary>
        /// True only when visible and the bundle has content or a template. An empty bundle counts
        /// as not visible even when IsVisible is true.
        /// </summary>
        public bool ActualIsVisible { get { return IsVisible && (ContentBundle.Content != null || ContentBundle.Template != null); } }

        object ViewBindingContext { get; set; }
        Label Label { get; set; }

        /// <summary>
        /// Uses the parent's visual children as the view container and takes every bundle the
        /// bundle connector produces.
        /// </summary>
        public DXContentConnector(DXViewBase parent, DXContentBundleConnector contentBundleConnector) : this(parent, x => parent.VisualChildrenCore.Add(x), x => parent.VisualChildrenCore.Remove(x)) {
            contentBundleConnector.ActualContentChanged += (s, e) => ContentBundle = e.NewValue;
        }
        public DXContentConnector(Element parent, Action<View> addView, Action<View> removeView) {
            this.parent = parent;
            // Loading is deferred until the parent's own parent changes, so no view is built while
            // properties are still being set.
            this.parent.ParentChanging += (s, e) => ForceLoad();
            this.addView = addView;
            this.removeView = removeView;
        }

        /// <summary>
        /// Runs once and always treats the template as changed, so a templated bundle gets its
        /// first view here.
        /// </summary>
        public void ForceLoad() {
            if(isLoaded)
                return;
            isLoaded = true;
            UpdateActualContentView(true);
        }

        /// <summary>
        /// The template counts as changed only when the old and new templates differ. If no new
        /// view resulted, for example new content with the same template, the existing view is kept
        /// and only its binding context or label text is refreshed.
        /// </summary>
        void OnContentBundleChanged(DXContentBundle ov, DXContentBundle nv) {
            if(!UpdateActualContentView(!Equals(ov.Template, nv.Template)))
                UpdateBindingContext(false);
        }
        /// <summary>
        /// The shared label is hidden instead of removed, because it was added once in
        /// GetOrCreateLabel and is reused. Binding context and text styling are applied before the
        /// new view is shown or added.
        /// </summary>
        void OnActualViewChanged(View ov, View nv) {
            if(Label != null && ov == Label)
                Label.IsVisible = false;
            else if(ov != null)
                removeView(ov);
            UpdateBindingContext(true);
            ApplyTextProperties();
            if(Label != null && nv == Label)
                Label.IsVisible = true;
            else if(nv != null)
                addView(nv);
            ActualViewChanged?.Invoke(this, new ValueChangedEventArgs<View>(ov, nv));
        }
        void OnIsVisibleChanged() {
            UpdateActualContentView(false);
        }

        /// <summary>
        /// Returns whether ActualView changed. Cases in order: hidden gives null; content "abc"
        /// with no template gives the label; any template gives a fresh view only if the template
        /// changed or there is no view yet, otherwise false; View content with no template is used
        /// directly; everything else gives null.
        /// </summary>
        bool UpdateActualContentView(bool templateChanged) {
            if(!isLoaded)
                return false;
            if(!IsVisible)
                return SetActualView(null);
            var vc = ContentBundle.Content;
            var dt = ContentBundle.Template;
            if(dt == null && vc != null && !(vc is View))
                return SetActualView(GetOrCreateLabel());
            if(dt != null) {
                if(templateChanged || ActualView == null)
                    return SetActualView((View)dt.CreateContent());
                return false;
            }
            if (vc is View)
                return SetActualView((View)vc);
            return SetActualView(null);
        }
        /// <summary>
        /// For the label only its Text is refreshed. Views without a template are left with their
        /// own context. Templated views use the same ownership scheme as the bundle connector: on
        /// init the content is pushed only if no context is set, and later only while the view
        /// still holds the last pushed value.
        /// </summary>
        void UpdateBindingContext(bool init) {
            if(init)
                ViewBindingContext = null;
            if (ActualView == null) return;
            if (Label != null && ActualView == Label) {
                Label.Text = ContentBundle.Content?.ToString() ?? null;
                return;
            };
            if (ContentBundle.Template == null)
                return;
            if(init) {
                if(!ActualView.IsSet(BindableObject.BindingContextProperty)) {
                    ActualView.BindingContext = ContentBundle.Content;
                    ViewBindingContext = ContentBundle.Content;
                } else
                    ViewBindingContext = StopUpdateBindingContext;
            } else {
                if(ActualView.BindingContext == ViewBindingContext) {
                    ActualView.BindingContext = ContentBundle.Content;
                    ViewBindingContext = ContentBundle.Content;
                } else
                    ViewBindingContext = StopUpdateBindingContext;
            }
        }
        /// <summary>
        /// Only the label is styled, so templated or user views keep their own fonts and colors.
        /// </summary>
        void ApplyTextProperties() {
            if(Label == null || ActualView != Label)
                return;
            Label.HorizontalTextAlignment = TextHorizontalAlignment;
            Label.VerticalTextAlignment = TextVerticalAlignment;
            // A null color leaves the label's current color. Nullable attributes, decorations and
            // transform fall back to None or Default instead.
            if(TextColor != null)
                Label.TextColor = TextColor;
            Label.FontFamily = FontFamily;
            Label.FontSize = FontSize;
            Label.FontAttributes = FontAttributes ?? Microsoft.Maui.Controls.FontAttributes.None;
            Label.TextDecorations = TextDecorations ?? Microsoft.Maui.TextDecorations.None;
            Label.TextTransform = TextTransform ?? Microsoft.Maui.TextTransform.Default;
            Label.FontAutoScalingEnabled = FontAutoScalingEnabled;
            Label.LineBreakMode = TextLineBreakMode;
            Label.CharacterSpacing = TextCharacterSpacing;
            Label.MaxLines = TextMaxLines;
            Label.LineHeight = TextLineHeight;
        }
        /// <summary>
        /// Creates and adds the label at most once. After that it stays in the container and is
        /// only toggled visible through OnActualViewChanged.
        /// </summary>
        Label GetOrCreateLabel() {
            if(Label != null)
                return Label;
            Label = new DXLabel();
            Label.BindingContext = null;
            VisualStateManager.SetVisualStateGroups(Label, new VisualStateGroupList());
            addView(Label);
            return Label;
        }
        /// <summary>
        /// Stores the view and reports whether it changed, which callers use to decide whether a
        /// binding refresh is still needed.
        /// </summary>
        bool SetActualView(View value) {
            return SetPropertyHelper.Set(ref actualView, value, OnActualViewChanged);
        }
    }
}
