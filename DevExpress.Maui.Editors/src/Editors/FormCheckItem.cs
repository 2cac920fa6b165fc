/*
 * A form row that hosts a three-state check box. The base class creates the editor and this class
 * sets it to sit at the row's end, so the row's own text serves as its caption. Taps reach the row
 * rather than the editor: ProcessTap asks CheckEditStateHelper for the next state and writes it
 * into the editor. The editor's CheckedChanged event then copies the editor's state into
 * IsCheckedProperty. Setting IsChecked from code goes the other way, through OnPropertyChanged
 * into the editor. CheckedColor reaches the editor through ActualAppearance.EditorCheckedColor.
 */
using System;
using System.Runtime.CompilerServices;
using DevExpress.Maui.Core.Internal;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace DevExpress.Maui.Editors {
    public class FormCheckItem : FormCheckItemBase {
        /// <summary>
        /// The nullable type lets null stand for the indeterminate state. The default is false, and
        /// the two-way mode lets taps flow back to a bound source.
        /// </summary>
        public static readonly BindableProperty IsCheckedProperty = BindingUtils.Instance.CreateBindableProperty<FormCheckItem, bool?>(nameof(IsChecked), false, BindingMode.TwoWay);
        public static readonly BindableProperty CheckedColorProperty = BindingUtils.Instance.CreateBindableProperty<FormCheckItem, Microsoft.Maui.Graphics.Color>(nameof(CheckedColor), null, BindingMode.OneWay);
        /// <summary>
        /// The changed callback forwards the new value to an editor that already exists. An editor
        /// created later gets the value in InitializeEditor.
        /// </summary>
        public static readonly BindableProperty AllowIndeterminateInputProperty = BindingUtils.Instance.CreateBindableProperty<FormCheckItem, bool>(
            nameof(AllowIndeterminateInput), false, BindingMode.OneWay, null,
            (o, oldValue, _) => ((FormCheckItem)o).UpdateAllowIndeterminateInput()
        );
        internal static void Init() { }

        public FormCheckItem() { }

        public Microsoft.Maui.Graphics.Color CheckedColor { get => (Microsoft.Maui.Graphics.Color)GetValue(CheckedColorProperty); set => SetValue(CheckedColorProperty, value); }
        public bool AllowIndeterminateInput { get => (bool)GetValue(AllowIndeterminateInputProperty); set => SetValue(AllowIndeterminateInputProperty, value); }

        public bool? IsChecked { get => (bool?)GetValue(IsCheckedProperty); set => SetValue(IsCheckedProperty, value); }
        public new FormCheckItemActualAppearance ActualAppearance { get => (FormCheckItemActualAppearance)base.ActualAppearance; }

        protected override BindableProperty AllowTapVirtualProperty => FormCheckItemBase.AllowTapProperty;
        protected override CheckEdit Editor { get => (CheckEdit)base.Editor; }

        protected override FormItemBaseActualAppearance CreateActualAppearance() => new FormCheckItemActualAppearance(this);

        protected override View CreateCheckEdit() => new CheckEdit();

        /// <summary>
        /// Reading Editor here goes through the base getter, which calls EnsureCtor before
        /// returning the editor field.
        /// </summary>
        protected override void OnPropertyChanged([CallerMemberName] string propertyName = null) {
            base.OnPropertyChanged(propertyName);
            switch(propertyName) {
                case nameof(IsChecked):
                    Editor.IsChecked = IsChecked;
                    break;
                case nameof(CheckedColor):
                    // Passes false as the onInitialize argument; UpdateThumbColor ignores that
                    // argument in this class.
                    UpdateThumbColor(false);
                    break;
            }
        }

        /// <summary>
        /// CheckEditStateHelper decides the next state from the editor's current value and from
        /// whether null may be chosen. The editor's CheckedChanged handler then pushes that result
        /// into IsChecked.
        /// </summary>
        protected override void ProcessTap() {
            base.ProcessTap();
            Editor.IsChecked = CheckEditStateHelper.GetNextValue(Editor.IsChecked, AllowIndeterminateInput);
        }
        protected override void SubscribeCheckEditEvents() => Editor.CheckedChanged += OnCheckEditCheckedChanged;
        /// <summary>
        /// A check box has no separate on color, so only the checked color is applied through
        /// UpdateThumbColor.
        /// </summary>
        protected override void UpdateOnColor(bool onInitialize) { }

        /// <summary>
        /// Called from ApplyAppearance when the editor is created and on every appearance update,
        /// and directly when CheckedColor changes.
        /// </summary>
        protected override void UpdateThumbColor(bool onInitialize) {
            Editor.CheckedCheckBoxColor = ActualAppearance.EditorCheckedColor;
        }

        /// <summary>
        /// Runs once from CreateDefaultView, after the editor has become the inline content. It
        /// removes the editor's label and indent and pins the box to the end edge.
        /// </summary>
        protected override void InitializeEditor() {
            base.InitializeEditor();
            Editor.AllowIndeterminateInput = AllowIndeterminateInput;
            Editor.HorizontalOptions = LayoutOptions.End;
            Editor.Label = null;
            Editor.CheckBoxAlignment = TextAlignment.End;
            Editor.CheckBoxIndent = 0;
            Editor.CheckBoxPosition = CheckBoxPosition.End;
        }
        /// <summary>
        /// Returns without effect while no editor exists. InitializeEditor copies the current value
        /// once the editor is created.
        /// </summary>
        void UpdateAllowIndeterminateInput() {
            if(Editor == null)
                return;
            Editor.AllowIndeterminateInput = AllowIndeterminateInput;
        }
        /// <summary>
        /// Writes the editor's state into IsCheckedProperty with the renderer-style setter. The
        /// resulting OnPropertyChanged assigns the same value back to the editor.
        /// </summary>
        void OnCheckEditCheckedChanged(object sender, EventArgs e) => MauiReflection.Element.SetValueFromRenderer(this, FormCheckItem.IsCheckedProperty, Editor.IsChecked);
    }
}
