/*
 * Builds a chip group with an embedded text editor. The editor is created with the control, and
 * its text and styling are kept in step with the group's bindable properties. Style values are
 * read through ActualAppearance: they are set in the constructor, then re-applied in
 * OnPropertyChanged, UpdateAllColors and UpdateIsEnabled. Text typed in the editor flows back into
 * EditorText and raises TextChanged and TextChangedCommand. Completing input raises Completed and
 * can clear the text. When HandleTaps is set, chip taps toggle a single highlighted chip.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;
using DevExpress.Maui.Controls;
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace DevExpress.Maui.Editors {
	public class InputChipGroup : ChipGroup {
		static internal void Init() { }
		static readonly BPRegistrar<InputChipGroup> builder = new();
		public static readonly BindableProperty EditorPlaceholderTextProperty = builder.Create<string>(nameof(EditorPlaceholderText), null, null, null, null, BindingMode.OneWay);
		/// <summary>
		/// Two-way: OnPropertyChanged pushes this value into InnerEditor.Text, and
		/// OnInnerEditorTextChanged writes the editor's text back here.
		/// </summary>
		public static readonly BindableProperty EditorTextProperty = builder.Create<string>(nameof(EditorText), null, null, null, null, BindingMode.TwoWay);
		public static readonly BindableProperty EditorCursorColorProperty = builder.Create<Color>(nameof(EditorCursorColor), null, null, null, null, BindingMode.OneWay);
		/// <summary>
		/// Defaults to true and seeds each CompletedEventArgs, so text is cleared after completion
		/// unless a handler turns it off.
		/// </summary>
		public static readonly BindableProperty ClearEditorTextOnCompletionProperty = builder.Create<bool>(nameof(ClearEditorTextOnCompletion), true, null, null, null, BindingMode.OneWay);
		public static readonly BindableProperty EditorMinimumWidthProperty = builder.Create<double>(nameof(EditorMinimumWidth), 0d, null, null, null, BindingMode.OneWay);
		public static readonly BindableProperty EditorMinimumHeightProperty = builder.Create<double>(nameof(EditorMinimumHeight), 0d, null, null, null, BindingMode.OneWay);
		public static readonly BindableProperty EditorFontAttributesProperty = builder.Create<FontAttributes>(nameof(EditorFontAttributes), FontAttributes.None, null, null, null, BindingMode.OneWay);
		/// <summary>
		/// The editor takes its font size from ActualAppearance.EditorFontSize rather than reading
		/// this property directly.
		/// </summary>
		public static readonly BindableProperty EditorFontSizeProperty = builder.Create<double>(nameof(EditorFontSize), double.MinValue, null, null, null, BindingMode.OneWay);
		public static readonly BindableProperty EditorFontFamilyProperty = builder.Create<string>(nameof(EditorFontFamily), null, null, null, null, BindingMode.OneWay);
		public static readonly BindableProperty EditorTextColorProperty = builder.Create<Color>(nameof(EditorTextColor), DXColor.Default, null, null, null, BindingMode.OneWay);
		public static readonly BindableProperty EditorBorderColorProperty = builder.Create<Color>(nameof(EditorBorderColor), DXColor.Default, null, null, null, BindingMode.OneWay);
		public static readonly BindableProperty EditorFocusedBorderColorProperty = builder.Create<Color>(nameof(EditorFocusedBorderColor), DXColor.Default, null, null, null, BindingMode.OneWay);
		public static readonly BindableProperty EditorBorderThicknessProperty = builder.Create<double>(nameof(EditorBorderThickness), 0d, null, null, null, BindingMode.OneWay);
		public static readonly BindableProperty TextChangedCommandProperty = builder.Create<ICommand>(nameof(TextChangedCommand), null, null, null, null, BindingMode.OneWay);
		public static readonly BindableProperty TextChangedCommandParameterProperty = builder.Create<object>(nameof(TextChangedCommandParameter), null, null, null, null, BindingMode.OneWay);

		/// <summary>
		/// Raised from OnInnerEditorCompleted; handlers may change ClearEditorText on the args to
		/// decide whether the editor is emptied.
		/// </summary>
		public event CompletedEventHandler Completed;
		/// <summary>
		/// Raised after EditorText has been updated from the editor, so handlers read the new text.
		/// </summary>
		public event EventHandler TextChanged;

		public string EditorPlaceholderText {
			get => (string)GetValue(EditorPlaceholderTextProperty);
			set => SetValue(EditorPlaceholderTextProperty, value);
		}
		public string EditorText {
			get => (string)GetValue(EditorTextProperty);
			set => SetValue(EditorTextProperty, value);
		}
		public bool ClearEditorTextOnCompletion {
			get => (bool)GetValue(ClearEditorTextOnCompletionProperty);
			set => SetValue(ClearEditorTextOnCompletionProperty, value);
		}
		public double EditorMinimumWidth {
			get => (double)GetValue(EditorMinimumWidthProperty);
			set => SetValue(EditorMinimumWidthProperty, value);
		}
		public double EditorMinimumHeight {
			get => (double)GetValue(EditorMinimumHeightProperty);
			set => SetValue(EditorMinimumHeightProperty, value);
		}
		public FontAttributes EditorFontAttributes {
			get => (FontAttributes)GetValue(EditorFontAttributesProperty);
			set => SetValue(EditorFontAttributesProperty, value);
		}
		[TypeConverter(typeof(FontSizeConverter))]
		public double EditorFontSize {
			get => (double)GetValue(EditorFontSizeProperty);
			set => SetValue(EditorFontSizeProperty, value);
		}
		public string EditorFontFamily {
			get => (string)GetValue(EditorFontFamilyProperty);
			set => SetValue(EditorFontFamilyProperty, value);
		}
		public Color EditorTextColor {
			get => (Color)GetValue(EditorTextColorProperty);
			set => SetValue(EditorTextColorProperty, value);
		}
		public Color EditorCursorColor {
			get => (Color)GetValue(EditorCursorColorProperty);
			set => SetValue(EditorCursorColorProperty, value);
		}
		public Color EditorBorderColor {
			get => (Color)GetValue(EditorBorderColorProperty);
			set => SetValue(EditorBorderColorProperty, value);
		}
		public Color EditorFocusedBorderColor {
			get => (Color)GetValue(EditorFocusedBorderColorProperty);
			set => SetValue(EditorFocusedBorderColorProperty, value);
		}
		public double EditorBorderThickness {
			get => (double)GetValue(EditorBorderThicknessProperty);
			set => SetValue(EditorBorderThicknessProperty, value);
		}
		public ICommand TextChangedCommand {
			get => (ICommand)GetValue(TextChangedCommandProperty);
			set => SetValue(TextChangedCommandProperty, value);
		}
		public object TextChangedCommandParameter {
			get => GetValue(TextChangedCommandParameterProperty);
			set => SetValue(TextChangedCommandParameterProperty, value);
		}

		/// <summary>
		/// The initializer gives the editor a value before the constructor body runs, so the
		/// constructor can subscribe to its events at once.
		/// </summary>
		internal TextEdit InnerEditor { get; private set; } = new();

		/// <summary>
		/// Hooks the editor's events and copies the current appearance values into it; later
		/// changes reach it through OnPropertyChanged and the Update overrides.
		/// </summary>
		public InputChipGroup() {
			InnerEditor.TextChanged += OnInnerEditorTextChanged;
			InnerEditor.Completed += OnInnerEditorCompleted;
			InnerEditor.BoxMode = BoxMode.Filled;
			InnerEditor.BackgroundColor = DXColor.Transparent;
			InnerEditor.ClearIconVisibility = Core.IconVisibility.Never;
			InnerEditor.TextFontAttributes = ActualAppearance.EditorFontAttributes;
			InnerEditor.TextFontSize = ActualAppearance.EditorFontSize;
			InnerEditor.FontAutoScalingEnabled = ActualAppearance.FontAutoScalingEnabled;
			InnerEditor.TextFontFamily = ActualAppearance.EditorFontFamily;
			InnerEditor.TextColor = ActualAppearance.EditorTextColor;
			InnerEditor.CursorColor = ActualAppearance.EditorCursorColor;
			InnerEditor.BorderColor = ActualAppearance.EditorBorderColor;
			InnerEditor.FocusedBorderColor = ActualAppearance.EditorFocusedBorderColor;
			InnerEditor.BorderThickness = ActualAppearance.EditorBorderThickness;
			// One thickness value is used for both the normal and the focused border, so focusing
			// does not change the border width.
			InnerEditor.FocusedBorderThickness = ActualAppearance.EditorBorderThickness;
			InnerEditor.BoxMinHeight = 32;
			InnerEditor.BoxMinWidth = 32;
			InnerEditor.BoxPadding = new Thickness(double.NaN);
			InnerEditor.IsEnabled = IsEnabled;
		}

		/// <summary>
		/// Casts the base appearance to the type produced by the CreateActualAppearance override
		/// below.
		/// </summary>
		public new InputChipGroupActualAppearance ActualAppearance { get { return (InputChipGroupActualAppearance)base.ActualAppearance; } }
		protected override ChipGroupActualAppearance CreateActualAppearance() {
			return new InputChipGroupActualAppearance(this);
		}

		/// <summary>
		/// Gates tap highlighting in OnChipTap; while false, taps still reach the base handler but
		/// the highlight is left as it is.
		/// </summary>
		internal bool HandleTaps { get; set; }
		protected override Chip GenerateChipFromData(object item) {
			Chip chip = base.GenerateChipFromData(item);
			// Chips built from data items never show the check icon in this group.
			chip.IsCheckIconVisible = false;
			return chip;
		}
		/// <summary>
		/// Forwards each editor-related property change to InnerEditor before the base handling
		/// runs. Most cases read the resolved value from ActualAppearance, not from the property
		/// itself.
		/// </summary>
		protected override void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null) {
			switch(propertyName) {
				case nameof(EditorPlaceholderText):
					if(InnerEditor == null) break;
					InnerEditor.PlaceholderText = EditorPlaceholderText;
					break;
				case nameof(EditorText):
					if(InnerEditor == null) break;
					InnerEditor.Text = EditorText;
					break;
				case nameof(EditorFontAttributes):
					InnerEditor.TextFontAttributes = ActualAppearance.EditorFontAttributes;
					break;
				case nameof(EditorFontSize):
					InnerEditor.TextFontSize = ActualAppearance.EditorFontSize;
					break;
				// Matched by its literal name, since no property of that name is declared in this
				// class.
				case "FontAutoScalingEnabled":
					InnerEditor.FontAutoScalingEnabled = ActualAppearance.FontAutoScalingEnabled;
					break;
				case nameof(EditorFontFamily):
					InnerEditor.TextFontFamily = ActualAppearance.EditorFontFamily;
					break;
				case nameof(EditorTextColor):
					InnerEditor.TextColor = ActualAppearance.EditorTextColor;
					break;
				case nameof(EditorCursorColor):
					InnerEditor.CursorColor = ActualAppearance.EditorCursorColor;
					break;
				case nameof(EditorBorderColor):
					InnerEditor.BorderColor = ActualAppearance.EditorBorderColor;
					break;
				case nameof(EditorFocusedBorderColor):
					InnerEditor.FocusedBorderColor = ActualAppearance.EditorFocusedBorderColor;
					break;
				case nameof(EditorBorderThickness):
					InnerEditor.BorderThickness = ActualAppearance.EditorBorderThickness;
					InnerEditor.FocusedBorderThickness = ActualAppearance.EditorBorderThickness;
					break;
			}
			base.OnPropertyChanged(propertyName);
		}
		/// <summary>
		/// Runs the base recoloring first, then re-applies the four editor colors from the
		/// appearance.
		/// </summary>
		protected override void UpdateAllColors() {
			base.UpdateAllColors();
			InnerEditor.TextColor = ActualAppearance.EditorTextColor;
			InnerEditor.BorderColor = ActualAppearance.EditorBorderColor;
			InnerEditor.FocusedBorderColor = ActualAppearance.EditorFocusedBorderColor;
			InnerEditor.CursorColor = ActualAppearance.EditorCursorColor;
		}
		/// <summary>
		/// Keeps the editor's enabled state matched to the group's.
		/// </summary>
		protected override void UpdateIsEnabled() {
			base.UpdateIsEnabled();
			InnerEditor.IsEnabled = IsEnabled;
		}
		protected override void OnChipTap(object sender, EventArgs e) {
			base.OnChipTap(sender, e);
			// A sender that is not a Chip becomes null, which clears any current highlight.
			if(HandleTaps) HighlightedChip = sender as Chip;
		}
		Chip highlightedChip;
		/// <summary>
		/// Highlights at most one chip, and setting the current chip again toggles it off. Example:
		/// tap A and A is highlighted; tap A again and A is restored and the value becomes null;
		/// tap B while A is highlighted and A is restored, then B is highlighted. Setting null
		/// while nothing is highlighted leaves it null.
		/// </summary>
		internal Chip HighlightedChip {
			get => highlightedChip;
			set {
				if(highlightedChip == value) {
					if(highlightedChip != null) RestoreChipDefaultAppearance(highlightedChip);
					highlightedChip = null;
					return;
				}
				if(highlightedChip != null) RestoreChipDefaultAppearance(highlightedChip);
				highlightedChip = value;
				if(highlightedChip != null) HighlightChip(highlightedChip);
			}
		}
		/// <summary>
		/// Calls the base InvalidateMeasure non-virtually, so internal callers can request a
		/// remeasure without going through any override.
		/// </summary>
		internal void InvalidateMeasureInternal() {
			base.InvalidateMeasure();
		}
		void OnInnerEditorCompleted(object sender, EventArgs e) {
			// The args start from ClearEditorTextOnCompletion, and the flag is read again only
			// after every handler has run.
			CompletedEventArgs args = new CompletedEventArgs(ClearEditorTextOnCompletion);
			Completed?.Invoke(this, args);
			if(args.ClearEditorText)
				InnerEditor.Text = "";
		}
		void HighlightChip(Chip chip) {
			// Highlight colors come from the appearance, so a highlighted chip keeps these colors
			// until RestoreChipDefaultAppearance runs.
			chip.BackgroundColor = ActualAppearance.HighlightedChipBackgroundColor;
			chip.TextColor = ActualAppearance.HighlightedChipTextColor;
		}
		void RestoreChipDefaultAppearance(Chip chip) {
			// Restores with the appearance's default chip colors, which overwrite any colors set
			// on the chip itself.
			chip.BackgroundColor = ActualAppearance.ChipBackgroundColor;
			chip.TextColor = ActualAppearance.ChipTextColor;
		}
		void OnInnerEditorTextChanged(object sender, EventArgs e) {
			// EditorText is synced first, so TextChanged handlers and the command see the current
			// text. This assignment goes through OnPropertyChanged, which writes the same text
			// back to InnerEditor.
			EditorText = InnerEditor.Text;
			TextChanged?.Invoke(this, EventArgs.Empty);
			// The command runs only when it is set and CanExecute returns true for the same
			// parameter.
			if(TextChangedCommand != null && TextChangedCommand.CanExecute(TextChangedCommandParameter))
				TextChangedCommand.Execute(TextChangedCommandParameter);
		}
	}
}
