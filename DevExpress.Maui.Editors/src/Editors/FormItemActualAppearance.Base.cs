/*
 * The shared effective-appearance values for every form item. Most getters pair one of the owner's
 * bindable properties with a fallback, which is either a constant or a color from the current
 * ThemeManager scheme looked up at read time. Font family and attributes are read directly from
 * the element, with no fallback. Subclasses add picker, switch or check values and may override
 * InlineContentTextColor.
 */
using System.Collections.Generic;
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using Microsoft.Maui;
using Microsoft.Maui.Controls;

namespace DevExpress.Maui.Editors {
    public abstract class FormItemBaseActualAppearance : ActualAppearanceBase {
        static readonly Dictionary<string, object> CellViewResourceCache = new Dictionary<string, object>();
        /// <summary>
        /// The Padding fallback: 10 on every side.
        /// </summary>
        static Thickness DefaultFormItemPadding = new Thickness(10, 10, 10, 10);
        protected FormItemBaseActualAppearance(IAppearanceOwner owner) : base(owner) { }

        public double VerticalSpacing { get { return GetValue(FormItemBase.VerticalSpacingProperty, 8.0d); } }
        public double HorizontalSpacing { get { return GetValue(FormItemBase.HorizontalSpacingProperty, 8.0d); } }
        /// <summary>
        /// A fixed value of 6 with no backing property, so it cannot be styled.
        /// </summary>
        internal double TextDetailOverlap { get { return 6d; } }
        public double TextFontSize { get { return GetValue(FormItemBase.TextFontSizeProperty, 16d); } }
        /// <summary>
        /// Read straight from the element, with no fallback.
        /// </summary>
        public string TextFontFamily { get { return (string)Element.GetValue(FormItemBase.TextFontFamilyProperty); } }
        public FontAttributes TextFontAttributes { get { return (FontAttributes)Element.GetValue(FormItemBase.TextFontAttributesProperty); } }
        public Microsoft.Maui.Graphics.Color TextColor { get { return GetValue(FormItemBase.TextColorProperty, ThemeManager.Theme.Scheme.OnSurface); } }
        public Microsoft.Maui.Graphics.Color DetailColor { get { return GetValue(FormItemBase.DetailColorProperty, ThemeManager.Theme.Scheme.Outline); } }
        public Microsoft.Maui.Graphics.Color BackgroundColor { get { return GetValue(VisualElement.BackgroundColorProperty, Microsoft.Maui.Graphics.Colors.Transparent); } }
        public Thickness ImageMargin { get { return GetValue(FormItemBase.ImageMarginProperty, Thickness.Zero); } }
        public Thickness TextMargin { get { return GetValue(FormItemBase.TextMarginProperty, Thickness.Zero); } }
        public double DetailFontSize { get { return GetValue(FormItemBase.DetailFontSizeProperty, 16d); } }
        public string DetailFontFamily { get { return (string)Element.GetValue(FormItemBase.DetailFontFamilyProperty); } }
        public FontAttributes DetailFontAttributes { get { return (FontAttributes)Element.GetValue(FormItemBase.DetailFontAttributesProperty); } }
        public Thickness DetailMargin { get { return GetValue(FormItemBase.DetailMarginProperty, Thickness.Zero); } }
        public Thickness ArrowMargin { get { return GetValue(FormItemBase.ArrowMarginProperty, Thickness.Zero); } }
        public Microsoft.Maui.Graphics.Color ArrowColor { get { return GetValue(FormItemBase.ArrowColorProperty, ThemeManager.Theme.Scheme.OnSurfaceVariant); } }
        public Microsoft.Maui.Graphics.Color SeparatorColor { get { return GetValue(FormItemBase.SeparatorColorProperty, ThemeManager.Theme.Scheme.OutlineVariant); } }
        public double SeparatorThickness { get { return GetValue(FormItemBase.SeparatorThicknessProperty, 1d); } }
        public Thickness Padding { get { return GetValue(Layout.PaddingProperty, DefaultFormItemPadding); } }
        /// <summary>
        /// The fallback takes OnSurface and replaces its alpha with 0.12, which gives a faint
        /// overlay in the text color.
        /// </summary>
        public Microsoft.Maui.Graphics.Color PressedColor { get { return GetValue(FormItemBase.PressedColorProperty, ThemeManager.Theme.Scheme.OnSurface.OverrideAlpha(0.12)); } }
        /// <summary>
        /// The base version ignores the owner's properties and always returns the theme Outline.
        /// Form item and list picker appearances override it to read their own
        /// InlineContentTextColorProperty.
        /// </summary>
        public virtual Microsoft.Maui.Graphics.Color InlineContentTextColor { get { return ThemeManager.Theme.Scheme.Outline; } }
        public Microsoft.Maui.Graphics.Color ImageColor { get { return GetValue(FormItemBase.ImageColorProperty, ThemeManager.Theme.Scheme.OnSurface); } }
    }
}
