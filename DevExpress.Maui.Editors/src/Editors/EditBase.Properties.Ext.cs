/*
 * Declares the editor's public CLR surface: wrappers over bindable properties for text, labels,
 * icons, box geometry, fonts, colors and commands, plus the icon-click, tap and completion events
 * and the helpers that raise them. Each wrapper only reads or writes its BindableProperty, so
 * values set here take part in binding and styling. Adding or removing an icon-click handler
 * raises IconClickedHandlerChanged, and each Raise* gesture method reports whether a handler
 * marked the event handled. Icon images are read back through their connectors rather than from
 * the raw properties.
 */
namespace DevExpress.Maui.Editors {
    using System;
    using System.ComponentModel;
    using System.Windows.Input;
    using DevExpress.Maui.Core;
    using DevExpress.Maui.Core.Internal;
    using Microsoft.Maui;
    using Microsoft.Maui.Controls;
    using Microsoft.Maui.Graphics;
    using DevExpress.Maui.Utils.Helpers;

    partial class EditBase {

        /// <summary>
        /// Every wrapper casts GetValue to its declared type. The matching BindableProperty must
        /// therefore be registered with that same type, or the getter throws InvalidCastException
        /// when unboxing.
        /// </summary>
        public bool AllowAnimation {
            get { return (bool)GetValue(AllowAnimationProperty); }
            set { SetValue(AllowAnimationProperty, value); }
        }

        public bool HasError {
            get { return (bool)GetValue(HasErrorProperty); }
            set { SetValue(HasErrorProperty, value); }
        }

        public bool IsLabelFloating {
            get { return (bool)GetValue(IsLabelFloatingProperty); }
            set { SetValue(IsLabelFloatingProperty, value); }
        }

        public bool IsStartIconVisible {
            get { return (bool)GetValue(IsStartIconVisibleProperty); }
            set { SetValue(IsStartIconVisibleProperty, value); }
        }

        public bool IsEndIconVisible {
            get { return (bool)GetValue(IsEndIconVisibleProperty); }
            set { SetValue(IsEndIconVisibleProperty, value); }
        }

        public bool IsErrorIconVisible {
            get { return (bool)GetValue(IsErrorIconVisibleProperty); }
            set { SetValue(IsErrorIconVisibleProperty, value); }
        }

        /// <summary>
        /// Unlike the boolean flags for the other icons, clear-icon visibility is an enum value.
        /// </summary>
        public IconVisibility ClearIconVisibility {
            get { return (IconVisibility)GetValue(ClearIconVisibilityProperty); }
            set { SetValue(ClearIconVisibilityProperty, value); }
        }

        public ReturnType ReturnType {
            get { return (ReturnType)GetValue(ReturnTypeProperty); }
            set { SetValue(ReturnTypeProperty, value); }
        }

        public CharacterCasing CharacterCasing {
            get { return (CharacterCasing)GetValue(CharacterCasingProperty); }
            set { SetValue(CharacterCasingProperty, value); }
        }

        /// <summary>
        /// DisplayText has only a getter. DisplayTextPropertyKey is internal, so only code in this
        /// assembly can set the value, by passing the key to SetValue.
        /// </summary>
        public string DisplayText {
            get { return (string)GetValue(DisplayTextProperty); }
        }

        public string LabelText {
            get { return (string)GetValue(LabelTextProperty); }
            set { SetValue(LabelTextProperty, value); }
        }

        public string PlaceholderText {
            get { return (string)GetValue(PlaceholderTextProperty); }
            set { SetValue(PlaceholderTextProperty, value); }
        }

        public string HelpText {
            get { return (string)GetValue(HelpTextProperty); }
            set { SetValue(HelpTextProperty, value); }
        }

        public string ErrorText {
            get { return (string)GetValue(ErrorTextProperty); }
            set { SetValue(ErrorTextProperty, value); }
        }

        /// <summary>
        /// Setting an icon passes the new value through the property-changed callback into its
        /// connector. Code that needs the connector's ActualSource calls GetStartIcon and its
        /// siblings instead of this getter.
        /// </summary>
        public ImageSource StartIcon {
            get { return (ImageSource)GetValue(StartIconProperty); }
            set { SetValue(StartIconProperty, value); }
        }

        public ImageSource EndIcon {
            get { return (ImageSource)GetValue(EndIconProperty); }
            set { SetValue(EndIconProperty, value); }
        }

        public ImageSource ErrorIcon {
            get { return (ImageSource)GetValue(ErrorIconProperty); }
            set { SetValue(ErrorIconProperty, value); }
        }

        public ImageSource ClearIcon {
            get { return (ImageSource)GetValue(ClearIconProperty); }
            set { SetValue(ClearIconProperty, value); }
        }

        public double BoxMinHeight {
            get { return (double)GetValue(BoxMinHeightProperty); }
            set { SetValue(BoxMinHeightProperty, value); }
        }

        public double BoxMinWidth {
            get { return (double)GetValue(BoxMinWidthProperty); }
            set { SetValue(BoxMinWidthProperty, value); }
        }

        public double BoxHeight {
            get { return (double)GetValue(BoxHeightProperty); }
            set { SetValue(BoxHeightProperty, value); }
        }

        /// <summary>
        /// By default every side of the Thickness is NaN. NaN compares unequal to everything,
        /// including itself, so test sides with double.IsNaN.
        /// </summary>
        public Thickness BoxPadding {
            get { return (Thickness)GetValue(BoxPaddingProperty); }
            set { SetValue(BoxPaddingProperty, value); }
        }

        /// <summary>
        /// Read-only to the public. The internal setter writes through BoxMarginPropertyKey, which
        /// is the only way to change a read-only bindable property.
        /// </summary>
        public Thickness BoxMargin {
            get { return (Thickness)GetValue(BoxMarginPropertyKey.BindableProperty); }
            internal set { SetValue(BoxMarginPropertyKey, value); }
        }

        public double IconIndent {
            get { return (double)GetValue(IconIndentProperty); }
            set { SetValue(IconIndentProperty, value); }
        }

        public double IconSpacing {
            get { return (double)GetValue(IconSpacingProperty); }
            set { SetValue(IconSpacingProperty, value); }
        }

        public double BottomTextTopIndent {
            get { return (double)GetValue(BottomTextTopIndentProperty); }
            set { SetValue(BottomTextTopIndentProperty, value); }
        }

        public LayoutAlignment IconVerticalAlignment {
            get { return (LayoutAlignment)GetValue(IconVerticalAlignmentProperty); }
            set { SetValue(IconVerticalAlignmentProperty, value); }
        }

        /// <summary>
        /// Nullable, so null (the default) is a value distinct from every TextAlignment member, and
        /// any code reading it must handle null.
        /// </summary>
        public TextAlignment? TextVerticalAlignment {
            get { return (TextAlignment?)GetValue(TextVerticalAlignmentProperty); }
            set { SetValue(TextVerticalAlignmentProperty, value); }
        }

        public TextAlignment? TextHorizontalAlignment {
            get { return (TextAlignment?)GetValue(TextHorizontalAlignmentProperty); }
            set { SetValue(TextHorizontalAlignmentProperty, value); }
        }

        public bool ReserveBottomTextLine {
            get { return (bool)GetValue(ReserveBottomTextLineProperty); }
            set { SetValue(ReserveBottomTextLineProperty, value); }
        }

        public BoxMode BoxMode {
            get { return (BoxMode)GetValue(BoxModeProperty); }
            set { SetValue(BoxModeProperty, value); }
        }

        public CornerMode CornerMode {
            get { return (CornerMode)GetValue(CornerModeProperty); }
            set { SetValue(CornerModeProperty, value); }
        }

        public FontAttributes TextFontAttributes {
            get { return (FontAttributes)GetValue(TextFontAttributesProperty); }
            set { SetValue(TextFontAttributesProperty, value); }
        }

        public FontAttributes BottomTextFontAttributes {
            get { return (FontAttributes)GetValue(BottomTextFontAttributesProperty); }
            set { SetValue(BottomTextFontAttributesProperty, value); }
        }

        /// <summary>
        /// FontSizeConverter lets XAML give the size either as a number or as a named size string,
        /// which it converts to a double.
        /// </summary>
        [TypeConverter(typeof(FontSizeConverter))]
        public double TextFontSize {
            get { return (double)GetValue(TextFontSizeProperty); }
            set { SetValue(TextFontSizeProperty, value); }
        }

        [TypeConverter(typeof(FontSizeConverter))]
        public double BottomTextFontSize {
            get { return (double)GetValue(BottomTextFontSizeProperty); }
            set { SetValue(BottomTextFontSizeProperty, value); }
        }

        [TypeConverter(typeof(FontSizeConverter))]
        public double LabelFontSize {
            get { return (double)GetValue(LabelFontSizeProperty); }
            set { SetValue(LabelFontSizeProperty, value); }
        }

        public bool FontAutoScalingEnabled {
            get { return (bool)GetValue(FontAutoScalingEnabledProperty); }
            set { SetValue(FontAutoScalingEnabledProperty, value); }
        }

        public string TextFontFamily {
            get { return (string)GetValue(TextFontFamilyProperty); }
            set { SetValue(TextFontFamilyProperty, value); }
        }

        public string BottomTextFontFamily {
            get { return (string)GetValue(BottomTextFontFamilyProperty); }
            set { SetValue(BottomTextFontFamilyProperty, value); }
        }

        public CornerRadius CornerRadius {
            get { return (CornerRadius)GetValue(CornerRadiusProperty); }
            set { SetValue(CornerRadiusProperty, value); }
        }

        /// <summary>
        /// A color property with no value set returns DXColor.NullColor, the default it is
        /// registered with among the property declarations.
        /// </summary>
        public Color TextColor {
            get { return (Color)GetValue(TextColorProperty); }
            set { SetValue(TextColorProperty, value); }
        }

        public Color LabelColor {
            get { return (Color)GetValue(LabelColorProperty); }
            set { SetValue(LabelColorProperty, value); }
        }

        public Color PlaceholderColor {
            get { return (Color)GetValue(PlaceholderColorProperty); }
            set { SetValue(PlaceholderColorProperty, value); }
        }

        public Color HelpTextColor {
            get { return (Color)GetValue(HelpTextColorProperty); }
            set { SetValue(HelpTextColorProperty, value); }
        }

        public Color BorderColor {
            get { return (Color)GetValue(BorderColorProperty); }
            set { SetValue(BorderColorProperty, value); }
        }

        public Color IconColor {
            get { return (Color)GetValue(IconColorProperty); }
            set { SetValue(IconColorProperty, value); }
        }

        public Color ErrorColor {
            get { return (Color)GetValue(ErrorColorProperty); }
            set { SetValue(ErrorColorProperty, value); }
        }

        public Color ErrorIconColor {
            get { return (Color)GetValue(ErrorIconColorProperty); }
            set { SetValue(ErrorIconColorProperty, value); }
        }

        public Color ClearIconColor {
            get { return (Color)GetValue(ClearIconColorProperty); }
            set { SetValue(ClearIconColorProperty, value); }
        }

        public Color StartIconColor {
            get { return (Color)GetValue(StartIconColorProperty); }
            set { SetValue(StartIconColorProperty, value); }
        }

        public Color EndIconColor {
            get { return (Color)GetValue(EndIconColorProperty); }
            set { SetValue(EndIconColorProperty, value); }
        }

        public Color FocusedLabelColor {
            get { return (Color)GetValue(FocusedLabelColorProperty); }
            set { SetValue(FocusedLabelColorProperty, value); }
        }

        public Color FocusedBorderColor {
            get { return (Color)GetValue(FocusedBorderColorProperty); }
            set { SetValue(FocusedBorderColorProperty, value); }
        }

        public Color DisabledBackgroundColor {
            get { return (Color)GetValue(DisabledBackgroundColorProperty); }
            set { SetValue(DisabledBackgroundColorProperty, value); }
        }

        public Color DisabledTextColor {
            get { return (Color)GetValue(DisabledTextColorProperty); }
            set { SetValue(DisabledTextColorProperty, value); }
        }

        public Color DisabledLabelColor {
            get { return (Color)GetValue(DisabledLabelColorProperty); }
            set { SetValue(DisabledLabelColorProperty, value); }
        }

        public Color DisabledHelpTextColor {
            get { return (Color)GetValue(DisabledHelpTextColorProperty); }
            set { SetValue(DisabledHelpTextColorProperty, value); }
        }

        public Color DisabledBorderColor {
            get { return (Color)GetValue(DisabledBorderColorProperty); }
            set { SetValue(DisabledBorderColorProperty, value); }
        }

        public Color DisabledIconColor {
            get { return (Color)GetValue(DisabledIconColorProperty); }
            set { SetValue(DisabledIconColorProperty, value); }
        }

        public Color CursorColor {
            get { return (Color)GetValue(CursorColorProperty); }
            set { SetValue(CursorColorProperty, value); }
        }

        /// <summary>
        /// Thicknesses for the normal, focused and disabled states are stored independently, so
        /// setting one does not change the others.
        /// </summary>
        public double BorderThickness {
            get { return (double)GetValue(BorderThicknessProperty); }
            set { SetValue(BorderThicknessProperty, value); }
        }

        public double FocusedBorderThickness {
            get { return (double)GetValue(FocusedBorderThicknessProperty); }
            set { SetValue(FocusedBorderThicknessProperty, value); }
        }

        public double DisabledBorderThickness {
            get { return (double)GetValue(DisabledBorderThicknessProperty); }
            set { SetValue(DisabledBorderThicknessProperty, value); }
        }

        /// <summary>
        /// Focus also checks this flag and skips the keyboard helper while it is true.
        /// </summary>
        public bool IsReadOnly {
            get { return (bool)GetValue(IsReadOnlyProperty); }
            set { SetValue(IsReadOnlyProperty, value); }
        }

        /// <summary>
        /// SendCompleted executes this after the Completed event, passing ReturnCommandParameter to
        /// both CanExecute and Execute.
        /// </summary>
        public ICommand ReturnCommand {
            get { return (ICommand)GetValue(ReturnCommandProperty); }
            set { SetValue(ReturnCommandProperty, value); }
        }

        public object ReturnCommandParameter {
            get { return GetValue(ReturnCommandParameterProperty); }
            set { SetValue(ReturnCommandParameterProperty, value); }
        }

        /// <summary>
        /// HasStartIconClickedHandler also returns true while this is non-null. That flag is read
        /// on demand, and setting the command raises no notification of its own.
        /// </summary>
        public ICommand StartIconCommand {
            get { return (ICommand)GetValue(StartIconCommandProperty); }
            set { SetValue(StartIconCommandProperty, value); }
        }

        public object StartIconCommandParameter {
            get { return GetValue(StartIconCommandParameterProperty); }
            set { SetValue(StartIconCommandParameterProperty, value); }
        }

        public ICommand EndIconCommand {
            get { return (ICommand)GetValue(EndIconCommandProperty); }
            set { SetValue(EndIconCommandProperty, value); }
        }

        public object EndIconCommandParameter {
            get { return GetValue(EndIconCommandParameterProperty); }
            set { SetValue(EndIconCommandParameterProperty, value); }
        }

        public ICommand ErrorIconCommand {
            get { return (ICommand)GetValue(ErrorIconCommandProperty); }
            set { SetValue(ErrorIconCommandProperty, value); }
        }

        public object ErrorIconCommandParameter {
            get { return GetValue(ErrorIconCommandParameterProperty); }
            set { SetValue(ErrorIconCommandParameterProperty, value); }
        }

        /// <summary>
        /// Runs after the ClearIconClicked handlers, whatever they left in Handled.
        /// </summary>
        public ICommand ClearIconCommand {
            get { return (ICommand)GetValue(ClearIconCommandProperty); }
            set { SetValue(ClearIconCommandProperty, value); }
        }

        public object ClearIconCommandParameter {
            get { return GetValue(ClearIconCommandParameterProperty); }
            set { SetValue(ClearIconCommandParameterProperty, value); }
        }

        /// <summary>
        /// Assigned only inside this class, by the constructor and by OnBeforeCtor, both through
        /// the abstract CreateActualAppearance.
        /// </summary>
        public EditBaseActualAppearance ActualAppearance { get; private set; }

        internal Internal.IEditorLayout EditorLayoutWrapper { get; set; }

        /// <summary>
        /// Each getter calls EnsureCtor first, so whichever runs first, this getter or the
        /// constructor, creates all four connectors before any is returned.
        /// </summary>
        DXImageSourceConnector StartIconImageSourceConnector { get { EnsureCtor(); return startIconImageSourceConnector; } }
        DXImageSourceConnector EndIconImageSourceConnector { get { EnsureCtor(); return endIconImageSourceConnector; } }
        DXImageSourceConnector ErrorIconImageSourceConnector { get { EnsureCtor(); return errorIconImageSourceConnector; } }
        DXImageSourceConnector ClearIconImageSourceConnector { get { EnsureCtor(); return clearIconImageSourceConnector; } }

        /// <summary>
        /// After every add or remove, listeners receive IconClickedHandlerChanged for the start
        /// icon so they can re-read HasStartIconClickedHandler. It fires even when the removed
        /// delegate was never subscribed.
        /// </summary>
        public event EventHandler StartIconClicked {
            add {
                startIconClicked += value;
                RaiseIconClickedHandledChanged(Editors.Internal.IconType.Start);
            }
            remove {
                startIconClicked -= value;
                RaiseIconClickedHandledChanged(Editors.Internal.IconType.Start);
            }
        }
        public event EventHandler EndIconClicked {
            add {
                endIconClicked += value;
                RaiseIconClickedHandledChanged(Editors.Internal.IconType.End);
            }
            remove {
                endIconClicked -= value;
                RaiseIconClickedHandledChanged(Editors.Internal.IconType.End);
            }
        }
        public event EventHandler ErrorIconClicked {
            add {
                errorIconClicked += value;
                RaiseIconClickedHandledChanged(Editors.Internal.IconType.Error);
            }
            remove {
                errorIconClicked -= value;
                RaiseIconClickedHandledChanged(Editors.Internal.IconType.Error);
            }
        }
        /// <summary>
        /// Uses HandledEventHandler so handlers can report through Handled. SendClearIconClicked
        /// returns that flag to its caller.
        /// </summary>
        public event HandledEventHandler ClearIconClicked {
            add {
                clearIconClicked += value;
                RaiseIconClickedHandledChanged(Editors.Internal.IconType.Clear);
            }
            remove {
                clearIconClicked -= value;
                RaiseIconClickedHandledChanged(Editors.Internal.IconType.Clear);
            }
        }

#pragma warning disable CS0067
        /// <summary>
        /// Raised through RaiseTap, RaiseDoubleTap and RaiseLongPress, each of which passes a fresh
        /// HandledEventArgs.
        /// </summary>
        public event HandledEventHandler Tap;
        public event HandledEventHandler DoubleTap;
        public event HandledEventHandler LongPress;
        /// <summary>
        /// Raised by SendCompleted before ReturnCommand runs.
        /// </summary>
        public event EventHandler Completed;
#pragma warning restore CS0067

        /// <summary>
        /// Hides View.Focus with new instead of overriding it, so a call through a View or
        /// VisualElement reference runs the base method and skips the keyboard helper. The helper
        /// runs only when focus succeeded and the editor is not read-only. The base result is
        /// returned unchanged.
        /// </summary>
        public new bool Focus() {
            var result = base.Focus();
            if(result && !IsReadOnly) {
                InputHelper.ShowKeyboardOnAndroid(this);
            }
            return result;
        }

        /// <summary>
        /// Reads through the connector, whose ActualSource changes raise IconPropertyChanged,
        /// rather than reading the StartIcon property value.
        /// </summary>
        internal ImageSource GetStartIcon() {
            return StartIconImageSourceConnector.ActualSource.Source;
        }

        internal ImageSource GetEndIcon() {
            return EndIconImageSourceConnector.ActualSource.Source;
        }

        internal ImageSource GetErrorIcon() {
            return ErrorIconImageSourceConnector.ActualSource.Source;
        }

        internal ImageSource GetClearIcon() {
            return ClearIconImageSourceConnector.ActualSource.Source;
        }

        /// <summary>
        /// Builds a new IconClickedEventArgs for each call. Does nothing when
        /// IconClickedHandlerChanged has no subscribers.
        /// </summary>
        internal void RaiseIconClickedHandledChanged(Editors.Internal.IconType iconType) {
            if(iconsClickedHandlerChanged != null) {
                iconsClickedHandlerChanged(this, new Editors.Internal.IconClickedEventArgs(iconType));
            }
        }

        internal virtual void FinishEdit() { }

        /// <summary>
        /// Returns false without invoking handlers when the editor is disabled. Otherwise it
        /// returns the Handled value the handlers left on the shared args, which is false when
        /// there are no subscribers. Example: if IsEnabled is true and one handler sets Handled,
        /// the result is true.
        /// </summary>
        internal bool RaiseTap() {
            if(!IsEnabled)
                return false;
            var eventArgs = new HandledEventArgs();
            Tap?.Invoke(this, eventArgs);
            return eventArgs.Handled;
        }

        internal bool RaiseDoubleTap() {
            if(!IsEnabled)
                return false;
            var eventArgs = new HandledEventArgs();
            DoubleTap?.Invoke(this, eventArgs);
            return eventArgs.Handled;
        }

        internal bool RaiseLongPress() {
            if(!IsEnabled)
                return false;
            var eventArgs = new HandledEventArgs();
            LongPress?.Invoke(this, eventArgs);
            return eventArgs.Handled;
        }

        /// <summary>
        /// The connector callbacks call this with the public icon property name, so listeners can
        /// tell which icon changed both by type and by name.
        /// </summary>
        internal void RaiseIconPropertyChanged(Editors.Internal.IconType iconType, string propertyName) {
            if(iconPropertyChanged != null) {
                iconPropertyChanged(this, new Editors.Internal.IconPropertyChangedArgs(iconType, propertyName));
            }
        }

        /// <summary>
        /// Empty hook for derived editors. The CornerRadiusProperty callback calls it.
        /// </summary>
        protected virtual void OnCornerRadiusChanged() { }

        /// <summary>
        /// Null is ignored. Otherwise the editor's current BindingContext is passed to the given
        /// object as its inherited binding context.
        /// </summary>
        protected void SetInheritedContext(BindableObject bindable) {
            if(bindable == null)
                return;
            MauiReflection.BindableObject.SetInheritedBindingContext(bindable, BindingContext);
        }

        /// <summary>
        /// Shared by every Send* method. A null command, or a CanExecute that returns false, skips
        /// Execute. The same parameter goes to both calls.
        /// </summary>
        protected void ExecuteCommand(ICommand command, object parameter) {
            if(command != null && command.CanExecute(parameter))
                command.Execute(parameter);
        }

        /// <summary>
        /// Raised from the start connector's ActualSourceChanged, which OnBeforeCtor wires up. The
        /// sender argument is not needed to identify the icon.
        /// </summary>
        void OnStartIconPropertyChanged(object sender) {
            RaiseIconPropertyChanged(Editors.Internal.IconType.Start, nameof(StartIcon));
        }

        void OnEndIconPropertyChanged(object sender) {
            RaiseIconPropertyChanged(Editors.Internal.IconType.End, nameof(EndIcon));
        }

        void OnErrorIconPropertyChanged(object sender) {
            RaiseIconPropertyChanged(Editors.Internal.IconType.Error, nameof(ErrorIcon));
        }

        void OnClearIconPropertyChanged(object sender) {
            RaiseIconPropertyChanged(Editors.Internal.IconType.Clear, nameof(ClearIcon));
        }
    }
}
