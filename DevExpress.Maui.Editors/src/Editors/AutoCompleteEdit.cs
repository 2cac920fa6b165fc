/*
 * AutoCompleteEdit is a text editor whose typed text drives a single-selection suggestion list
 * shown in a collection view. Its bindable properties are created through a shared registrar, and
 * the submit icon passes through an image-source connector that is built in OnBeforeCtor and
 * reached lazily through EnsureCtor. When the user picks a suggestion, the pick is copied into
 * SelectedItem, the list's own selection is cleared, and events fire; SetCollectionViewSelection
 * later pushes SelectedItem back into the list. Members marked Obsolete forward their values or
 * handlers to the properties and events that replace them.
 */
namespace DevExpress.Maui.Editors {
	using DevExpress.Maui.CollectionView;
	using DevExpress.Maui.Core;
	using DevExpress.Maui.Core.Internal;
	using DevExpress.Maui.Editors.Internal;
	using Microsoft.Maui;
	using Microsoft.Maui.Controls;
	using Microsoft.Maui.Graphics;
	using System;
	using System.ComponentModel;
	using System.Windows.Input;

	public class AutoCompleteEdit : AutoCompleteEditBase, IBindingContextParent {
		#region static
		/// <summary>
		/// Shared registrar for most of the bindable properties below; its change callbacks receive
		/// the editor typed as AutoCompleteEdit, which lets lambdas such as the SubmitIcon one
		/// reach instance members directly.
		/// </summary>
		static readonly BPRegistrar<AutoCompleteEdit> builder = new BPRegistrar<AutoCompleteEdit>();
		/// <summary>
		/// Two-way so a bound view model learns the picked suggestion;
		/// OnCollectionViewSelectionChanged writes it through the renderer path rather than through
		/// the setter.
		/// </summary>
		public static readonly BindableProperty SelectedItemProperty = builder.Create<object>(nameof(SelectedItem), null, updateMode: BindingMode.TwoWay);
		public static readonly BindableProperty CursorPositionProperty = BindingUtils.Instance.CreateBindableProperty<AutoCompleteEdit, int>(nameof(CursorPosition), 0, BindingMode.TwoWay);
		public static readonly BindableProperty SelectionStartProperty = builder.Create<int>(nameof(SelectionStart), 0, updateMode: BindingMode.TwoWay);
		public static readonly BindableProperty SelectionLengthProperty = builder.Create<int>(nameof(SelectionLength), 0, updateMode: BindingMode.TwoWay);
		/// <summary>
		/// The change callback hands each new source to the connector instead of using it directly;
		/// consumers read the resolved image through GetSubmitIcon.
		/// </summary>
		public static readonly BindableProperty SubmitIconProperty = builder.Create<ImageSource>(
			nameof(SubmitIcon), null, (x, ov, nv) => x.SubmitIconImageSourceConnector.Source = nv, updateMode: BindingMode.OneWay);
		public static readonly BindableProperty SubmitIconVisibilityProperty = BindingUtils.Instance.CreateBindableProperty<AutoCompleteEdit, IconVisibility>(nameof(SubmitIconVisibility), IconVisibility.WhenEditorHasFocus, BindingMode.OneWay);
		/// <summary>
		/// Defaults to DXColor.NullColor rather than a concrete color.
		/// </summary>
		public static readonly BindableProperty SubmitIconColorProperty = builder.Create<Color>(nameof(SubmitIconColor), DXColor.NullColor, updateMode: BindingMode.OneWay);
		public static readonly BindableProperty PrefixProperty = builder.Create<string>(nameof(Prefix), string.Empty, updateMode: BindingMode.OneWay);
		public static readonly BindableProperty SuffixProperty = builder.Create<string>(nameof(Suffix), string.Empty, updateMode: BindingMode.OneWay);
		public static readonly BindableProperty AffixIndentProperty = builder.Create<double>(nameof(AffixIndent), default(double), updateMode: BindingMode.OneWay);
		public static readonly BindableProperty AffixFontAttributesProperty = builder.Create(nameof(AffixFontAttributes), default(FontAttributes), updateMode: BindingMode.OneWay);
		public static readonly BindableProperty AffixFontSizeProperty = builder.Create(nameof(AffixFontSize), default(double), updateMode: BindingMode.OneWay);
		public static readonly BindableProperty AffixFontFamilyProperty = builder.Create<string>(nameof(AffixFontFamily), null, updateMode: BindingMode.OneWay);
		/// <summary>
		/// Both affix colors default to transparent.
		/// </summary>
		public static readonly BindableProperty AffixColorProperty = builder.Create(nameof(AffixColor), DXColor.Transparent, updateMode: BindingMode.OneWay);
		public static readonly BindableProperty DisabledAffixColorProperty = builder.Create(nameof(DisabledAffixColor), DXColor.Transparent, updateMode: BindingMode.OneWay);

		/// <summary>
		/// The callback copies every new value into NoResultsFoundText, so the copy runs one way
		/// only: reading NoSuggestionsText returns its own stored value, not NoResultsFoundText.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Obsolete("Use NoResultsFoundTextProperty instead. This member is obsolete since v22.2 and may stop working in upcoming releases.")]
		public static readonly BindableProperty NoSuggestionsTextProperty = builder.Create<string>(
			nameof(NoSuggestionsText), null, (x, ov, nv) => x.NoResultsFoundText = nv, updateMode: BindingMode.OneWay);
		/// <summary>
		/// Forwards each assigned command to SelectionChangedCommand through the change callback.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Obsolete("Use SelectionChangedCommandProperty instead. This member is obsolete since v22.2 and may stop working in upcoming releases.")]
		public static readonly BindableProperty SuggestionChosenCommandProperty = builder.Create<ICommand>(
			nameof(SuggestionChosenCommand), null, (x, ov, nv) => x.SelectionChangedCommand = nv, updateMode: BindingMode.OneWay);
		/// <summary>
		/// Forwards each assigned command to SubmitCommand through the change callback.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Obsolete("Use SubmitCommandProperty instead. This member is obsolete since v22.2 and may stop working in upcoming releases.")]
		public static readonly BindableProperty QuerySubmittedCommandProperty = builder.Create<ICommand>(
			nameof(QuerySubmittedCommand), null, (x, ov, nv) => x.SubmitCommand = nv, updateMode: BindingMode.OneWay);

		/// <summary>
		/// Never assigned, so it stays null, and the error flag on Obsolete turns any use into a
		/// compile error.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Obsolete("SelectionChangedCommand now accepts SelectedItem property value as the parameter. This member is obsolete since v22.2 and may stop working in upcoming releases.", true)]
		public static readonly BindableProperty SuggestionChosenCommandParameterProperty;
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Obsolete("SubmitCommand now accepts Text property value as the parameter. This member is obsolete since v22.2 and may stop working in upcoming releases.", true)]
		public static readonly BindableProperty QuerySubmittedCommandParameterProperty;
		internal static void Init() { }
		#endregion
		/// <summary>
		/// Assigned only in OnBeforeCtor; read it through SubmitIconImageSourceConnector, which
		/// calls EnsureCtor first.
		/// </summary>
		DXImageSourceConnector submitIconImageSourceConnector;

		public AutoCompleteEdit() : base() {
			// Makes the keyboard's return key default to Search, using the same renderer path as
			// the selection write below.
			MauiReflection.Element.SetValueFromRenderer(this, ReturnTypeProperty, ReturnType.Search);
		}
		public object SelectedItem {
			get { return GetValue(SelectedItemProperty); }
			set { SetValue(SelectedItemProperty, value); }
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
		public ImageSource SubmitIcon {
			get { return (ImageSource)GetValue(SubmitIconProperty); }
			set { SetValue(SubmitIconProperty, value); }
		}
		public IconVisibility SubmitIconVisibility {
			get { return (IconVisibility)GetValue(SubmitIconVisibilityProperty); }
			set { SetValue(SubmitIconVisibilityProperty, value); }
		}
		public Color SubmitIconColor {
			get { return (Color)GetValue(SubmitIconColorProperty); }
			set { SetValue(SubmitIconColorProperty, value); }
		}
		public string Prefix {
			get { return (string)GetValue(PrefixProperty); }
			set { SetValue(PrefixProperty, value); }
		}
		public string Suffix {
			get { return (string)GetValue(SuffixProperty); }
			set { SetValue(SuffixProperty, value); }
		}
		[TypeConverter(typeof(FontSizeConverter))]
		public double AffixFontSize {
			get { return (double)GetValue(AffixFontSizeProperty); }
			set { SetValue(AffixFontSizeProperty, value); }
		}
		public string AffixFontFamily {
			get { return (string)GetValue(AffixFontFamilyProperty); }
			set { SetValue(AffixFontFamilyProperty, value); }
		}
		public Color AffixColor {
			get { return (Color)GetValue(AffixColorProperty); }
			set { SetValue(AffixColorProperty, value); }
		}
		public Color DisabledAffixColor {
			get { return (Color)GetValue(DisabledAffixColorProperty); }
			set { SetValue(DisabledAffixColorProperty, value); }
		}
		public double AffixIndent {
			get { return (double)GetValue(AffixIndentProperty); }
			set { SetValue(AffixIndentProperty, value); }
		}
		public FontAttributes AffixFontAttributes {
			get { return (FontAttributes)GetValue(AffixFontAttributesProperty); }
			set { SetValue(AffixFontAttributesProperty, value); }
		}
		/// <summary>
		/// The cast holds because CreateActualAppearance always builds an
		/// AutoCompleteEditActualAppearance.
		/// </summary>
		public new AutoCompleteEditActualAppearance ActualAppearance {
			get { return (AutoCompleteEditActualAppearance)base.ActualAppearance; }
		}
		/// <summary>
		/// Fixes the list to single selection, which matches OnCollectionViewSelectionChanged
		/// reading only the first added item.
		/// </summary>
		protected override SelectionMode SelectionMode {
			get { return SelectionMode.Single; }
		}
		/// <summary>
		/// Calls EnsureCtor before returning the field, so a SubmitIcon change callback gets the
		/// connector even if it runs before the constructor has finished.
		/// </summary>
		DXImageSourceConnector SubmitIconImageSourceConnector {
			get {
				EnsureCtor();
				return submitIconImageSourceConnector;
			}
		}
		/// <summary>
		/// Raised after SelectedItem is updated and the list selection cleared, and before the
		/// public SelectionChanged notification.
		/// </summary>
		internal event EventHandler<EventArgs> SelectedItemChanged;

		protected override void OnBindingContextChanged() {
			base.OnBindingContextChanged();
			// After the base update, the items source provider and the submit icon are given the
			// editor's binding context so bindings inside them resolve against it.
			SetInheritedContext(ItemsSourceProvider);
			SetInheritedContext(SubmitIcon);
		}
		/// <summary>
		/// Example: tapping suggestion "B" gives AddedItems = [B], so SelectedItem becomes B, the
		/// list selection is reset to null, and both events fire. The Count check skips
		/// notifications that add nothing, such as pure removals.
		/// </summary>
		protected override void OnCollectionViewSelectionChanged(object sender, CollectionViewSelectionChangedEventArgs e) {
			if(e.AddedItems.Count > 0) {
				MauiReflection.Element.SetValueFromRenderer(this, SelectedItemProperty, e.AddedItems[0]);
				// Clearing the list's own selection stops it from holding the highlight;
				// SetCollectionViewSelection restores it from SelectedItem when needed.
				CollectionView.SelectedItem = null;
				SelectedItemChanged?.Invoke(this, EventArgs.Empty);
				RaiseSelectionChanged();
			}
		}
		protected override AutoCompleteEditBaseActualAppearance CreateActualAppearance() {
			return new AutoCompleteEditActualAppearance(this);
		}
		/// <summary>
		/// Runs before the constructor body, so the connector and its handler exist before any
		/// property callback can reach them.
		/// </summary>
		protected override void OnBeforeCtor() {
			base.OnBeforeCtor();
			submitIconImageSourceConnector = new DXImageSourceConnector(this);
			// Each change in the resolved image is reported as a Submit icon change named after
			// SubmitIcon, so listeners refresh the drawn icon.
			submitIconImageSourceConnector.ActualSourceChanged += (s, e) => OnSubmitIconPropertyChanged(s);
		}
		/// <summary>
		/// The editor takes no action when a child's binding-context object is replaced.
		/// </summary>
		void IBindingContextParent.ChildChanged(BindableObject oldObj, BindableObject newObj) { }
		void OnSubmitIconPropertyChanged(object sender) {
			RaiseIconPropertyChanged(IconType.Submit, nameof(SubmitIcon));
		}
		protected override void CreateAndAssignDataProvider() {
			// Suggestions come from an AutocompleteEditDataProvider bound to this editor.
			DataProvider = new AutocompleteEditDataProvider(this);
		}
		/// <summary>
		/// Returns the connector's resolved source, not the raw SubmitIcon value.
		/// </summary>
		internal ImageSource GetSubmitIcon() {
			return SubmitIconImageSourceConnector.ActualSource.Source;
		}
		/// <summary>
		/// Returns early when no list exists or nothing is selected in it; otherwise it finds the
		/// selected item's handle and scrolls to that handle.
		/// </summary>
		internal override void EnsureSelectionVisible() {
			if(CollectionView == null || CollectionView.SelectedItem == null)
				return;
			int handle = CollectionView.FindItemHandle(CollectionView.SelectedItem);
			CollectionView.ScrollTo(handle);
		}
		/// <summary>
		/// Reverses the clearing done after a pick by putting SelectedItem back into the list
		/// selection.
		/// </summary>
		internal override void SetCollectionViewSelection() {
			CollectionView.SelectedItem = SelectedItem;
		}
		/// <summary>
		/// SelectionChangedCommand receives the current SelectedItem as its parameter.
		/// </summary>
		protected override object GetSelectionChangedCommandParameter() {
			return SelectedItem;
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		[Obsolete("Use NoResultsFoundText instead. This member is obsolete since v22.2 and may stop working in upcoming releases.", false)]
		public string NoSuggestionsText {
			get { return (string)GetValue(NoSuggestionsTextProperty); }
			set { SetValue(NoSuggestionsTextProperty, value); }
		}
		/// <summary>
		/// Read-only alias of SelectedItem with no stored value of its own.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Obsolete("Use SelectedItem instead. This member is obsolete since v22.2 and may stop working in upcoming releases.", false)]
		public object ChosenSuggestion {
			get { return SelectedItem; }
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Obsolete("Use SelectionChangedCommand instead. This member is obsolete since v22.2 and may stop working in upcoming releases.", false)]
		public ICommand SuggestionChosenCommand {
			get { return (ICommand)GetValue(SuggestionChosenCommandProperty); }
			set { SetValue(SuggestionChosenCommandProperty, value); }
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Obsolete("Use SubmitCommand instead. This member is obsolete since v22.2 and may stop working in upcoming releases.", false)]
		public ICommand QuerySubmittedCommand {
			get { return (ICommand)GetValue(QuerySubmittedCommandProperty); }
			set { SetValue(QuerySubmittedCommandProperty, value); }
		}

		/// <summary>
		/// Handlers attach straight to SelectionChanged, so removing one through either event name
		/// works the same way.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Obsolete("Use SelectionChanged instead. This member is obsolete since v22.2 and may stop working in upcoming releases.", false)]
		public event EventHandler SuggestionChosen {
			add { SelectionChanged += value; }
			remove { SelectionChanged -= value; }
		}
		/// <summary>
		/// Handlers attach straight to Submitted.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Obsolete("Use Submitted instead. This member is obsolete since v22.2 and may stop working in upcoming releases.", false)]
		public event EventHandler QuerySubmitted {
			add { Submitted += value; }
			remove { Submitted -= value; }
		}

		/// <summary>
		/// Both accessors throw NotSupportedException, and the error flag on Obsolete rejects any
		/// use at compile time.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Obsolete("SelectionChangedCommand now accepts SelectedItem property value as the parameter. This member is obsolete since v22.2 and may stop working in upcoming releases.", true)]
		public object SuggestionChosenCommandParameter {
			get { throw new NotSupportedException(); }
			set { throw new NotSupportedException(); }
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Obsolete("SubmitCommand now accepts Text property value as the parameter. This member is obsolete since v22.2 and may stop working in upcoming releases.", true)]
		public object QuerySubmittedCommandParameter {
			get { throw new NotSupportedException(); }
			set { throw new NotSupportedException(); }
		}
	}
}
