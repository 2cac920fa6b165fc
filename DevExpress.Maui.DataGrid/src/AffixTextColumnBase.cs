/*
 * Adds prefix and suffix text, with their own indent, font and color, to a text column whose
 * editor is a TextEditBase. Each affix style getter returns the column's own value only when that
 * property has been set locally, and otherwise falls back to the matching ActualAppearance value.
 * The editor hooks subscribe to the editor's TextChanged, read and write its Text, and place the
 * cursor when the editor opens.
 */
using DevExpress.Data.Utils;
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.DataGrid.Internal;
using DevExpress.Maui.Editors;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using System;
using System.ComponentModel;

namespace DevExpress.Maui.DataGrid
{
    public abstract class AffixTextColumnBase : TextColumnBase
    {
        /// <summary>
        /// Prefix and suffix default to an empty string and bind one-way by default.
        /// </summary>
        public static readonly BindableProperty SuffixProperty = BindingUtils.Instance.CreateBindableProperty<AffixTextColumnBase, string>("Suffix", string.Empty, defaultBindingMode: BindingMode.OneWay);
        public static readonly BindableProperty PrefixProperty = BindingUtils.Instance.CreateBindableProperty<AffixTextColumnBase, string>("Prefix", string.Empty, defaultBindingMode: BindingMode.OneWay);
        public static readonly BindableProperty AffixIndentProperty = BindingUtils.Instance.CreateBindableProperty<AffixTextColumnBase, double>("AffixIndent", 0d, defaultBindingMode: BindingMode.OneWay);
        public static readonly BindableProperty AffixFontAttributesProperty = BindingUtils.Instance.CreateBindableProperty<AffixTextColumnBase, FontAttributes>("AffixFontAttributes", FontAttributes.None, defaultBindingMode: BindingMode.OneWay);
        public static readonly BindableProperty AffixFontSizeProperty = BindingUtils.Instance.CreateBindableProperty<AffixTextColumnBase, double>("AffixFontSize", 0d, defaultBindingMode: BindingMode.OneWay);
        public static readonly BindableProperty AffixFontFamilyProperty = BindingUtils.Instance.CreateBindableProperty<AffixTextColumnBase, string>("AffixFontFamily", null, defaultBindingMode: BindingMode.OneWay);
        /// <summary>
        /// The transparent default is not used while AffixColor is unset, because
        /// GetActualAffixColor then returns ActualAppearance.FontColor.
        /// </summary>
        public static readonly BindableProperty AffixColorProperty = BindingUtils.Instance.CreateBindableProperty<AffixTextColumnBase, Color>("AffixColor", DXColor.Transparent, defaultBindingMode: BindingMode.OneWay);
        public string Suffix
        {
            get { return (string)GetValue(SuffixProperty); }
            set { SetValue(SuffixProperty, value); }
        }
        public string Prefix
        {
#pragma warning disable ApiDoc
            get { return (string)GetValue(PrefixProperty); }
            set { SetValue(PrefixProperty, value); }
        }

        public double AffixIndent
        {
            get { return (double)GetValue(AffixIndentProperty); }
            set { SetValue(AffixIndentProperty, value); }
        }
        public FontAttributes AffixFontAttributes
        {
            get { return (FontAttributes)GetValue(AffixFontAttributesProperty); }
            set { SetValue(AffixFontAttributesProperty, value); }
        }
        [TypeConverter(typeof(FontSizeConverter))]
        public double AffixFontSize
        {
            get { return (double)GetValue(AffixFontSizeProperty); }
            set { SetValue(AffixFontSizeProperty, value); }
        }
        public string AffixFontFamily
        {
            get { return (string)GetValue(AffixFontFamilyProperty); }
            set { SetValue(AffixFontFamilyProperty, value); }
        }
        public Color AffixColor
        {
            get { return (Color)GetValue(AffixColorProperty); }
            set { SetValue(AffixColorProperty, value); }
        }
        /// <summary>
        /// IsSet decides, not the stored value, so an explicit 0 still counts as set; for example,
        /// unset with an appearance FontSize of 14 gives 14, and set to 10 gives 10.
        /// </summary>
        internal double GetActualAffixFontSize() { return IsSet(AffixFontSizeProperty) ? AffixFontSize : ActualAppearance.FontSize; }
        internal string GetActualAffixFontFamily() { return IsSet(AffixFontFamilyProperty) ? AffixFontFamily : ActualAppearance.FontFamily; }
        internal Color GetActualAffixColor() { return IsSet(AffixColorProperty) ? AffixColor : ActualAppearance.FontColor; }
        internal FontAttributes GetActualAffixFontAttributes() { return IsSet(AffixFontAttributesProperty) ? AffixFontAttributes : ActualAppearance.FontAttributes; }
        /// <summary>
        /// The cast requires the view to be a TextEditBase. The handler wrapper receives this
        /// column plus a lambda that removes the handler from the editor's TextChanged.
        /// </summary>
        protected override void SubscribeEditorCore(VisualElement editableView, bool isAutoRow)
        {
            var editor = (TextEditBase)editableView;
            // Regular rows forward the sender and args to OnValueChanged, while the auto row
            // forwards only the sender, cast to VisualElement, to OnEditorValueChanged.
            if (!isAutoRow)
                editor.TextChanged += new WeakEventHandler<AffixTextColumnBase, EventArgs, EventHandler>(this, (x, s, e) => x.OnValueChanged(s, e), (wh, x) => ((TextEditBase)x).TextChanged -= wh.Handler, wh => wh.OnEvent).Handler;
            else
                editor.TextChanged += new WeakEventHandler<AffixTextColumnBase, EventArgs, EventHandler>(this, (x, s, e) => x.OnEditorValueChanged((VisualElement)s), (wh, x) => ((TextEditBase)x).TextChanged -= wh.Handler, wh => wh.OnEvent).Handler;
        }
        internal override object GetEditValue(VisualElement editableView) { return ((TextEditBase)editableView).Text; }
        /// <summary>
        /// A null value sets Text to null, not to an empty string; any other value is written
        /// through ToString().
        /// </summary>
        internal override void UpdateEditableViewContent(VisualElement editableView, object value) { ((TextEditBase)editableView).Text = (value != null) ? value.ToString() : null; }
        internal override void OnOpenEditableView(VisualElement editableView)
        {
            // Focus is moved first, and then the cursor goes to the end of the existing text; the
            // empty check keeps Length from being read on a null Text.
            InputHelper.FocusFirstFocusable(editableView, true);
            var editor = (TextEditBase)editableView;
            if (!string.IsNullOrEmpty(editor.Text))
                editor.CursorPosition = editor.Text.Length;
        }
    }
}
