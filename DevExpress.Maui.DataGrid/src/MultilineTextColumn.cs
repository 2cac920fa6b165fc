/*
 * Shows text in several lines and edits it in a MultilineEdit. The column's keyboard and
 * line-count settings take their defaults from the editor's own properties, so an unset column
 * matches a bare editor. SetupEditor applies the base setup first and then copies these three
 * values onto each editor it prepares.
 */
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.DataGrid.Internal;
using DevExpress.Maui.Editors;
using Microsoft.Maui.Controls;

namespace DevExpress.Maui.DataGrid
{
    public class MultilineTextColumn : AffixTextColumnBase
    {
        /// <summary>
        /// The default is read from MultilineEdit's property, so the column always starts from the
        /// editor's own default line count.
        /// </summary>
        public static readonly BindableProperty MinLineCountProperty = BindingUtils.Instance.CreateBindableProperty<MultilineTextColumn, int>("MinLineCount", (int)MultilineEdit.MinLineCountProperty.DefaultValue);
        public static readonly BindableProperty MaxLineCountProperty = BindingUtils.Instance.CreateBindableProperty<MultilineTextColumn, int>("MaxLineCount", (int)MultilineEdit.MaxLineCountProperty.DefaultValue);
        public static readonly BindableProperty KeyboardProperty = BindingUtils.Instance.CreateBindableProperty<MultilineTextColumn, Microsoft.Maui.Keyboard>("Keyboard", (Microsoft.Maui.Keyboard)TextEditBase.KeyboardProperty.DefaultValue);
        /// <summary>
        /// This hides the base Init with an empty static body.
        /// </summary>
        internal new static void Init() { }

        public Microsoft.Maui.Keyboard Keyboard
        {
            get { return (Microsoft.Maui.Keyboard)GetValue(KeyboardProperty); }
            set { SetValue(KeyboardProperty, value); }
        }
        public int MinLineCount
        {
#pragma warning disable ApiDoc
            get { return (int)GetValue(MinLineCountProperty); }
            set { SetValue(MinLineCountProperty, value); }
        }
        public int MaxLineCount
        {
            get { return (int)GetValue(MaxLineCountProperty); }
            set { SetValue(MaxLineCountProperty, value); }
        }
        protected override VisualElement CreateEditorCore(bool isAutoRow) { return new MultilineEdit(); }
        protected override void SetupEditor(VisualElement editableView, bool isAutoRow)
        {
            // Base setup runs before the copies, so the keyboard and line counts assigned next are
            // the values the editor keeps.
            base.SetupEditor(editableView, isAutoRow);
            // The cast holds because CreateEditorCore always returns a MultilineEdit.
            var ml = (MultilineEdit)editableView;
            ml.Keyboard = this.Keyboard;
            ml.MinLineCount = this.MinLineCount;
            ml.MaxLineCount = this.MaxLineCount;
        }
        internal override void Accept(IGridColumnVisitor visitor) { visitor.Visit(this); }
    }
}
