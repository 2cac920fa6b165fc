/*
 * Base for text editors that stores text, cursor, selection, keyboard, character-limit and
 * spell-check settings as bindable properties. Any change to Text runs OnTextChanged through the
 * property's change callback, which raises TextChanged and then executes TextChangedCommand. The
 * SetSelection and SelectAll methods do not write the SelectionStart or SelectionLength
 * properties. Instead they raise the internal SelectionSet event, so a selection takes effect only
 * through its subscribers.
 */
using System;
using System.Windows.Input;
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.Editors.Internal;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
namespace DevExpress.Maui.Editors {
	public abstract class TextEditBase : EditBase {
		/// <summary>
		/// Shared registrar that creates several of the bindable properties below, alongside others
		/// created through BindingUtils.
		/// </summary>
		static readonly BPRegistrar<TextEditBase> bp = new BPRegistrar<TextEditBase>();
		public OverflowMode MaxCharacterCountOverflowMode {
			get { return (OverflowMode)GetValue(MaxCharacterCountOverflowModeProperty); }
			set { SetValue(MaxCharacterCountOverflowModeProperty, value); }
		}
		public int CursorPosition {
			get { return (int)GetValue(CursorPositionProperty); }
			set { SetValue(CursorPositionProperty, value); }
		}
		public int SelectionStart {
			get { return (int)GetValue(SelectionStartProperty); }
			set { SetValue(SelectionStartProperty, value); }
		}
		public int SelectionLength {
			get { return (int)GetValue(SelectionLengthProperty); }
			set { SetValue(SelectionLengthProperty, value); }
		}
		public Keyboard Keyboard {
			get { return (Keyboard)GetValue(KeyboardProperty); }
			set { SetValue(KeyboardProperty, value); }
		}
		public string Text {
			get { return (string)GetValue(TextProperty); }
			set { SetValue(TextProperty, value); }
		}
		public int MaxCharacterCount {
			get { return (int)GetValue(MaxCharacterCountProperty); }
			set { SetValue(MaxCharacterCountProperty, value); }
		}
		public double CharacterCounterIndent {
			get { return (double)GetValue(CharacterCounterIndentProperty); }
			set { SetValue(CharacterCounterIndentProperty, value); }
		}
		public ICommand TextChangedCommand {
			get { return (ICommand)GetValue(TextChangedCommandProperty); }
			set { SetValue(TextChangedCommandProperty, value); }
		}
		public object TextChangedCommandParameter {
			get { return GetValue(TextChangedCommandParameterProperty); }
			set { SetValue(TextChangedCommandParameterProperty, value); }
		}
		public bool IsSpellCheckEnabled {
			get { return (bool)GetValue(IsSpellCheckEnabledProperty); }
			set { SetValue(IsSpellCheckEnabledProperty, value); }
		}
		public new TextEditBaseActualAppearance ActualAppearance { get { return (TextEditBaseActualAppearance)base.ActualAppearance; } }
		/// <summary>
		/// Set to true by the constructor, so new editors start with this flag on.
		/// </summary>
		internal bool SelectionOnFocus { get; set; }
		public event EventHandler TextChanged;
		internal event EventHandler<SelectionSetEventArgs> SelectionSet;
		public TextEditBase() {
			SelectionOnFocus = true;
		}
		public void SetSelection(int start, int length) {
			RaiseSelectionSet(start, length);
		}
		public void SetSelection(int start) {
			// Passes int.MaxValue as the length, so the requested range reaches past the end of
			// any real text.
			RaiseSelectionSet(start, int.MaxValue);
		}
		public void SelectAll() {
			// Raises SelectionSet with start 0 and length int.MaxValue.
			RaiseSelectionSet(0, int.MaxValue);
		}
		/// <summary>
		/// Runs for every Text change through the TextProperty callback. The event fires before the
		/// command, so handlers of TextChanged run first.
		/// </summary>
		protected virtual void OnTextChanged() {
			TextChanged?.Invoke(this, EventArgs.Empty);
			ExecuteCommand(TextChangedCommand, TextChangedCommandParameter);
		}
		void RaiseSelectionSet(int start, int length) {
			// With no subscriber, nothing happens and the selection properties stay unchanged.
			SelectionSet?.Invoke(this, new SelectionSetEventArgs(start, length));
		}
		public static readonly BindableProperty MaxCharacterCountOverflowModeProperty =
			BindingUtils.Instance.CreateBindableProperty<TextEditBase, OverflowMode>(nameof(MaxCharacterCountOverflowMode), OverflowMode.None);
		/// <summary>
		/// TwoWay binding lets the editor push cursor moves back to a bound source. SelectionStart
		/// and SelectionLength below are TwoWay for the same reason.
		/// </summary>
		public static readonly BindableProperty CursorPositionProperty =
			BindingUtils.Instance.CreateBindableProperty<TextEditBase, int>(nameof(CursorPosition), 0, BindingMode.TwoWay);
		public static readonly BindableProperty SelectionStartProperty =
			bp.Create(nameof(SelectionStart), 0, bindingMode: BindingMode.TwoWay);
		public static readonly BindableProperty SelectionLengthProperty =
			bp.Create(nameof(SelectionLength), 0, bindingMode: BindingMode.TwoWay);
		public static readonly BindableProperty KeyboardProperty =
			bp.Create(nameof(Keyboard), Keyboard.Text);
		public static readonly BindableProperty TextProperty =
			bp.Create<string>(nameof(Text), null, (x, ov, nv) => { x.OnTextChanged(); }, bindingMode: BindingMode.TwoWay);
		public static readonly BindableProperty MaxCharacterCountProperty =
			BindingUtils.Instance.CreateBindableProperty<TextEditBase, int>(nameof(MaxCharacterCount), 0);
		public static readonly BindableProperty CharacterCounterIndentProperty =
			BindingUtils.Instance.CreateBindableProperty<TextEditBase, double>(nameof(CharacterCounterIndent), 0d);
		public static readonly BindableProperty TextChangedCommandProperty =
			bp.Create<ICommand>(nameof(TextChangedCommand), null);
		public static readonly BindableProperty TextChangedCommandParameterProperty =
			bp.Create<object>(nameof(TextChangedCommandParameter), null);
		/// <summary>
		/// Spell checking is on unless IsSpellCheckEnabled is set to false.
		/// </summary>
		public static readonly BindableProperty IsSpellCheckEnabledProperty =
			bp.Create(nameof(IsSpellCheckEnabled), true);
	}
}
