/*
 * Registers the editor's bindable properties with their defaults, some of them with
 * property-changed callbacks. Two registration helpers appear: the typed BPRegistrar, used with
 * nameof and with callbacks that reach instance members, and BindingUtils, which is given the
 * property name as a string. The icon callbacks push each new ImageSource into its connector, and
 * the CornerRadius callback calls a virtual hook. The static constructor initializes the editors'
 * handler registration before the first EditBase is created.
 */
namespace DevExpress.Maui.Editors {
    using System.Windows.Input;
    using DevExpress.Maui.Controls;
    using DevExpress.Maui.Core;
    using DevExpress.Maui.Core.Internal;
    using Microsoft.Maui;
    using Microsoft.Maui.Controls;
    using Microsoft.Maui.Graphics;

    abstract partial class EditBase : View {
        /// <summary>
        /// Declared first because static field initializers run in textual order. The
        /// registrar.Create calls below would otherwise see a null registrar.
        /// </summary>
        static readonly BPRegistrar<EditBase> registrar = new BPRegistrar<EditBase>();

        /// <summary>
        /// Only code holding this internal key can set DisplayText. The public DisplayTextProperty
        /// exposes the same property for reading and binding.
        /// </summary>
        internal static readonly BindablePropertyKey DisplayTextPropertyKey =
            BindingUtils.Instance.CreateBindablePropertyReadOnly<EditBase, string>("DisplayText", null);
        public static readonly BindableProperty DisplayTextProperty = DisplayTextPropertyKey.BindableProperty;

        /// <summary>
        /// The string name given to BindingUtils must equal the CLR property it backs. Renaming the
        /// property does not update the string, so keep the two in step by hand.
        /// </summary>
        public static readonly BindableProperty AllowAnimationProperty =
            BindingUtils.Instance.CreateBindableProperty<EditBase, bool>("AllowAnimation", true);

        public static readonly BindableProperty HasErrorProperty =
            BindingUtils.Instance.CreateBindableProperty<EditBase, bool>("HasError", false);

        public static readonly BindableProperty IsLabelFloatingProperty =
            BindingUtils.Instance.CreateBindableProperty<EditBase, bool>("IsLabelFloating", true);

        public static readonly BindableProperty IsStartIconVisibleProperty =
            BindingUtils.Instance.CreateBindableProperty<EditBase, bool>("IsStartIconVisible", true);

        public static readonly BindableProperty IsEndIconVisibleProperty =
            BindingUtils.Instance.CreateBindableProperty<EditBase, bool>("IsEndIconVisible", true);

        public static readonly BindableProperty IsErrorIconVisibleProperty =
            BindingUtils.Instance.CreateBindableProperty<EditBase, bool>("IsErrorIconVisible", true);

        public static readonly BindableProperty ClearIconVisibilityProperty =
            BindingUtils.Instance.CreateBindableProperty<EditBase, IconVisibility>("ClearIconVisibility", IconVisibility.Auto);

        /// <summary>
        /// Registered through the registrar with nameof, so renaming ReturnType keeps the
        /// registered name in step.
        /// </summary>
        public static readonly BindableProperty ReturnTypeProperty =
             registrar.Create(nameof(ReturnType), ReturnType.Done);
        public static readonly BindableProperty CharacterCasingProperty =
            BindingUtils.Instance.CreateBindableProperty<EditBase, CharacterCasing>("CharacterCasing", CharacterCasing.Normal);

        public static readonly BindableProperty LabelTextProperty =
            BindingUtils.Instance.CreateBindableProperty<EditBase, string>("LabelText", null);

        public static readonly BindableProperty PlaceholderTextProperty =
            BindingUtils.Instance.CreateBindableProperty<EditBase, string>("PlaceholderText", null);

        public static readonly BindableProperty HelpTextProperty =
            BindingUtils.Instance.CreateBindableProperty<EditBase, string>("HelpText", null);

        public static readonly BindableProperty ErrorTextProperty =
            BindingUtils.Instance.CreateBindableProperty<EditBase, string>("ErrorText", null);

        /// <summary>
        /// When StartIcon changes, the callback stores the new value in the editor's start
        /// connector. The connector getter runs EnsureCtor, so the connector exists even on an
        /// early call. The connector's ActualSourceChanged then raises IconPropertyChanged.
        /// </summary>
        public static readonly BindableProperty StartIconProperty =
            registrar.Create(nameof(StartIcon), default(ImageSource), (x, ov, nv) => x.StartIconImageSourceConnector.Source = nv);

        public static readonly BindableProperty ErrorIconProperty =
            registrar.Create(nameof(ErrorIcon), default(ImageSource), (x, ov, nv) => x.ErrorIconImageSourceConnector.Source = nv);

        public static readonly BindableProperty EndIconProperty =
            registrar.Create(nameof(EndIcon), default(ImageSource), (x, ov, nv) => x.EndIconImageSourceConnector.Source = nv);

        public static readonly BindableProperty ClearIconProperty =
            registrar.Create(nameof(ClearIcon), default(ImageSource), (x, ov, nv) => x.ClearIconImageSourceConnector.Source = nv);

        public static readonly BindableProperty BoxHeightProperty =
            BindingUtils.Instance.CreateBindableProperty<EditBase, double>("BoxHeight", -1.0);

        public static readonly BindableProperty BoxMinHeightProperty =
            BindingUtils.Instance.CreateBindableProperty<EditBase, double>("BoxMinHeight", -1.0);

        public static readonly BindableProperty BoxMinWidthProperty =
            BindingUtils.Instance.CreateBindableProperty<EditBase, double>("BoxMinWidth", -1.0);

        /// <summary>
        /// new Thickness(double.NaN) puts NaN on all four sides.
        /// </summary>
        public static readonly BindableProperty BoxPaddingProperty =
            BindingUtils.Instance.CreateBindableProperty<EditBase, Thickness>("BoxPadding", new Thickness(double.NaN));

        public static readonly BindableProperty IconIndentProperty =
            BindingUtils.Instance.CreateBindableProperty<EditBase, double>("IconIndent", 0.0);

        public static readonly BindableProperty IconSpacingProperty =
            BindingUtils.Instance.CreateBindableProperty<EditBase, double>("IconSpacing", 0.0);

        public static readonly BindableProperty BottomTextTopIndentProperty =
            BindingUtils.Instance.CreateBindableProperty<EditBase, double>("BottomTextTopIndent", 0.0);

        public static readonly BindableProperty IconVerticalAlignmentProperty =
            BindingUtils.Instance.CreateBindableProperty<EditBase, LayoutAlignment>("IconVerticalAlignment", LayoutAlignment.Start);

        public static readonly BindableProperty TextVerticalAlignmentProperty =
           BindingUtils.Instance.CreateBindableProperty<EditBase, TextAlignment?>("TextVerticalAlignment", null);

        public static readonly BindableProperty TextHorizontalAlignmentProperty =
           BindingUtils.Instance.CreateBindableProperty<EditBase, TextAlignment?>("TextHorizontalAlignment", null);

        public static readonly BindableProperty ReserveBottomTextLineProperty =
            BindingUtils.Instance.CreateBindableProperty<EditBase, bool>("ReserveBottomTextLine", false);

        /// <summary>
        /// Read-only in the same way as DisplayText. The internal setter of EditBase.BoxMargin uses
        /// this key.
        /// </summary>
        internal static readonly BindablePropertyKey BoxMarginPropertyKey =
            BindingUtils.Instance.CreateBindablePropertyReadOnly<EditBase, Thickness>("BoxMargin", default(Thickness));
        public static readonly BindableProperty BoxMarginProperty = BoxMarginPropertyKey.BindableProperty;

        public static readonly BindableProperty BoxModeProperty =
            BindingUtils.Instance.CreateBindableProperty<EditBase, BoxMode>("BoxMode", BoxMode.Outlined);

        public static readonly BindableProperty CornerModeProperty =
            BindingUtils.Instance.CreateBindableProperty<EditBase, CornerMode>("CornerMode", CornerMode.Normal);

        public static readonly BindableProperty TextFontAttributesProperty = BindingUtils.Instance.CreateBindableProperty<EditBase, FontAttributes>("TextFontAttributes", FontAttributes.None);

        public static readonly BindableProperty BottomTextFontAttributesProperty =
            BindingUtils.Instance.CreateBindableProperty<EditBase, FontAttributes>("BottomTextFontAttributes", FontAttributes.None);

        public static readonly BindableProperty TextFontSizeProperty =
            BindingUtils.Instance.CreateBindableProperty<EditBase, double>("TextFontSize", 0.0);

        public static readonly BindableProperty FontAutoScalingEnabledProperty =
            BindingUtils.Instance.CreateBindableProperty<EditBase, bool>("FontAutoScalingEnabled", true);

        public static readonly BindableProperty BottomTextFontSizeProperty =
            BindingUtils.Instance.CreateBindableProperty<EditBase, double>("BottomTextFontSize", 0.0);

        public static readonly BindableProperty LabelFontSizeProperty =
            BindingUtils.Instance.CreateBindableProperty<EditBase, double>("LabelFontSize", 0.0);

        public static readonly BindableProperty TextFontFamilyProperty =
            BindingUtils.Instance.CreateBindableProperty<EditBase, string>("TextFontFamily", null);

        public static readonly BindableProperty BottomTextFontFamilyProperty =
            BindingUtils.Instance.CreateBindableProperty<EditBase, string>("BottomTextFontFamily", null);

        /// <summary>
        /// The callback ignores both values and calls the virtual OnCornerRadiusChanged, so derived
        /// editors override that method to react. The base version does nothing.
        /// </summary>
        public static readonly BindableProperty CornerRadiusProperty =
            registrar.Create(nameof(CornerRadius), default(CornerRadius), (x, ov, nv) => x.OnCornerRadiusChanged());

        /// <summary>
        /// Every color property is created through the registrar with DXColor.NullColor as its
        /// default and has no change callback.
        /// </summary>
        public static readonly BindableProperty TextColorProperty =
            registrar.Create(nameof(TextColor), DXColor.NullColor);

        public static readonly BindableProperty LabelColorProperty =
            registrar.Create(nameof(LabelColor), DXColor.NullColor);

        public static readonly BindableProperty PlaceholderColorProperty =
            registrar.Create(nameof(PlaceholderColor), DXColor.NullColor);

        public static readonly BindableProperty HelpTextColorProperty =
            registrar.Create(nameof(HelpTextColor), DXColor.NullColor);

        public static readonly BindableProperty BorderColorProperty =
            registrar.Create(nameof(BorderColor), DXColor.NullColor);

        public static readonly BindableProperty ErrorColorProperty =
            registrar.Create(nameof(ErrorColor), DXColor.NullColor);

        public static readonly BindableProperty IconColorProperty =
            registrar.Create(nameof(IconColor), DXColor.NullColor);

        public static readonly BindableProperty ErrorIconColorProperty =
            registrar.Create(nameof(ErrorIconColor), DXColor.NullColor);

        public static readonly BindableProperty ClearIconColorProperty =
            registrar.Create(nameof(ClearIconColor), DXColor.NullColor);

        public static readonly BindableProperty StartIconColorProperty =
            registrar.Create(nameof(StartIconColor), DXColor.NullColor);

        public static readonly BindableProperty EndIconColorProperty =
            registrar.Create(nameof(EndIconColor), DXColor.NullColor);

        public static readonly BindableProperty FocusedLabelColorProperty =
            registrar.Create(nameof(FocusedLabelColor), DXColor.NullColor);

        public static readonly BindableProperty FocusedBorderColorProperty =
            registrar.Create(nameof(FocusedBorderColor), DXColor.NullColor);

        public static readonly BindableProperty DisabledIconColorProperty =
           registrar.Create(nameof(DisabledIconColor), DXColor.NullColor);

        public static readonly BindableProperty DisabledBackgroundColorProperty =
           registrar.Create(nameof(DisabledBackgroundColor), DXColor.NullColor);

        public static readonly BindableProperty DisabledTextColorProperty =
           registrar.Create(nameof(DisabledTextColor), DXColor.NullColor);

        public static readonly BindableProperty DisabledLabelColorProperty =
           registrar.Create(nameof(DisabledLabelColor), DXColor.NullColor);

        public static readonly BindableProperty DisabledHelpTextColorProperty =
            registrar.Create(nameof(DisabledHelpTextColor), DXColor.NullColor);

        public static readonly BindableProperty DisabledBorderColorProperty =
           registrar.Create(nameof(DisabledBorderColor), DXColor.NullColor);

        public static readonly BindableProperty CursorColorProperty =
           registrar.Create(nameof(CursorColor), DXColor.NullColor);
        
        /// <summary>
        /// Each state's thickness is registered separately. For example, a style that sets
        /// BorderThickness to 3 leaves FocusedBorderThickness at 2.0.
        /// </summary>
        public static readonly BindableProperty BorderThicknessProperty =
            BindingUtils.Instance.CreateBindableProperty<EditBase, double>("BorderThickness", 1.0);

        public static readonly BindableProperty FocusedBorderThicknessProperty =
            BindingUtils.Instance.CreateBindableProperty<EditBase, double>("FocusedBorderThickness", 2.0);

        public static readonly BindableProperty DisabledBorderThicknessProperty =
            BindingUtils.Instance.CreateBindableProperty<EditBase, double>("DisabledBorderThickness", 2.0);

        public static readonly BindableProperty IsReadOnlyProperty =
            BindingUtils.Instance.CreateBindableProperty<EditBase, bool>("IsReadOnly", false);

        /// <summary>
        /// Command properties default to null, which ExecuteCommand treats as no command. The
        /// parameter properties hold plain object values that are passed unchanged to CanExecute
        /// and Execute.
        /// </summary>
        public static readonly BindableProperty ReturnCommandProperty =
            BindingUtils.Instance.CreateBindableProperty<EditBase, ICommand>("ReturnCommand", null);

        public static readonly BindableProperty ReturnCommandParameterProperty =
           BindingUtils.Instance.CreateBindableProperty<EditBase, object>("ReturnCommandParameter", null);

        public static readonly BindableProperty StartIconCommandProperty =
          BindingUtils.Instance.CreateBindableProperty<EditBase, ICommand>("StartIconCommand", null);

        public static readonly BindableProperty StartIconCommandParameterProperty =
           BindingUtils.Instance.CreateBindableProperty<EditBase, object>("StartIconCommandParameter", null);

        public static readonly BindableProperty EndIconCommandProperty =
             BindingUtils.Instance.CreateBindableProperty<EditBase, ICommand>("EndIconCommand", null);

        public static readonly BindableProperty EndIconCommandParameterProperty =
           BindingUtils.Instance.CreateBindableProperty<EditBase, object>("EndIconCommandParameter", null);

        public static readonly BindableProperty ErrorIconCommandProperty =
             BindingUtils.Instance.CreateBindableProperty<EditBase, ICommand>("ErrorIconCommand", null);

        public static readonly BindableProperty ErrorIconCommandParameterProperty =
           BindingUtils.Instance.CreateBindableProperty<EditBase, object>("ErrorIconCommandParameter", null);

        public static readonly BindableProperty ClearIconCommandProperty =
             BindingUtils.Instance.CreateBindableProperty<EditBase, ICommand>("ClearIconCommand", null);

        public static readonly BindableProperty ClearIconCommandParameterProperty =
           BindingUtils.Instance.CreateBindableProperty<EditBase, object>("ClearIconCommandParameter", null);

        /// <summary>
        /// Runs once, after the static field initializers above and before any EditBase instance is
        /// created or any static member is used. Handler registration is therefore in place before
        /// the first editor is constructed.
        /// </summary>
        static EditBase() {
            Editors.Internal.EditorsHandlersRegistrar.Init();
        }
    }
}
