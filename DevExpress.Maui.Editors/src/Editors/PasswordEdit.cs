/*
 * A password text editor that adds settings for autofill, icon visibility and icon color, plus a
 * pair of show and hide password icons. Each icon property's change callback passes the new
 * ImageSource to its own DXImageSourceConnector. When that connector reports a new actual source,
 * the editor raises an icon property change tagged with the icon type and the property name. The
 * connectors are created in OnBeforeCtor, and the private getters call EnsureCtor before returning
 * them; GetShowPasswordIcon and GetHidePasswordIcon read the resolved source back out.
 */
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.Editors.Internal;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace DevExpress.Maui.Editors {
    public class PasswordEdit : TextEditBase {
        /// <summary>
        /// Shared registrar whose typed callbacks receive the PasswordEdit itself as x, with ov and
        /// nv as the old and new values.
        /// </summary>
        static readonly BPRegistrar<PasswordEdit> builder = new BPRegistrar<PasswordEdit>();

        public static readonly BindableProperty AutofillContentTypeProperty = builder.Create<PasswordAutofillContentType>(
            nameof(AutofillContentType), PasswordAutofillContentType.None,
            bindingMode: BindingMode.OneWay);

        /// <summary>
        /// On change, the new value goes to the show-icon connector rather than being used
        /// directly; the connector's ActualSourceChanged then drives the icon update.
        /// </summary>
        public static readonly BindableProperty ShowPasswordIconProperty = builder.Create<ImageSource>(nameof(ShowPasswordIcon),
            (x, ov, nv) => x.ShowPasswordIconImageSourceConnector.Source = nv);

        public static readonly BindableProperty HidePasswordIconProperty = builder.Create<ImageSource>(nameof(HidePasswordIcon),
            (x, ov, nv) => x.HidePasswordIconImageSourceConnector.Source = nv);

        /// <summary>
        /// Registered through BindingUtils instead of the builder, with the icon shown OnFocus by
        /// default.
        /// </summary>
        public static readonly BindableProperty PasswordIconVisibilityProperty = BindingUtils.Instance.CreateBindableProperty<PasswordEdit,
            IconVisibility>(nameof(PasswordIconVisibility), IconVisibility.OnFocus);

        /// <summary>
        /// DXColor.NullColor is the default, so no icon color is set until one is assigned.
        /// </summary>
        public static readonly BindableProperty PasswordIconColorProperty = builder.Create<Color>(nameof(PasswordIconColor), DXColor.NullColor,
           bindingMode: BindingMode.OneWay);

        DXImageSourceConnector showPasswordIconImageSourceConnector;
        DXImageSourceConnector hidePasswordIconImageSourceConnector;

        internal static void Init() { }

        public PasswordAutofillContentType AutofillContentType { get { return (PasswordAutofillContentType)GetValue(AutofillContentTypeProperty); } set { SetValue(AutofillContentTypeProperty, value); } }
        public ImageSource ShowPasswordIcon { get { return (ImageSource)GetValue(ShowPasswordIconProperty); } set { SetValue(ShowPasswordIconProperty, value); } }
        public ImageSource HidePasswordIcon { get { return (ImageSource)GetValue(HidePasswordIconProperty); } set { SetValue(HidePasswordIconProperty, value); } }
        public IconVisibility PasswordIconVisibility { get { return (IconVisibility)GetValue(PasswordIconVisibilityProperty); } set { SetValue(PasswordIconVisibilityProperty, value); } }
        public Color PasswordIconColor { get { return (Color)GetValue(PasswordIconColorProperty); } set { SetValue(PasswordIconColorProperty, value); } }
        /// <summary>
        /// EnsureCtor runs before the field is returned, so a property callback that reaches these
        /// getters finds the connectors built by OnBeforeCtor.
        /// </summary>
        DXImageSourceConnector ShowPasswordIconImageSourceConnector { get { EnsureCtor(); return showPasswordIconImageSourceConnector; } }
        DXImageSourceConnector HidePasswordIconImageSourceConnector { get { EnsureCtor(); return hidePasswordIconImageSourceConnector; } }
        public PasswordEditActualAppearance ActualAppearance { get { return (PasswordEditActualAppearance)base.ActualAppearance; } }

        /// <summary>
        /// Calls the base first, then builds both connectors and subscribes to them before any icon
        /// value is handed over.
        /// </summary>
        protected override void OnBeforeCtor() {
            base.OnBeforeCtor();
            showPasswordIconImageSourceConnector = new DXImageSourceConnector(this);
            hidePasswordIconImageSourceConnector = new DXImageSourceConnector(this);
            // The lambdas drop the event args and forward only the sender, which the handlers
            // ignore.
            showPasswordIconImageSourceConnector.ActualSourceChanged += (s, e) => OnShowPasswordIconPropertyChanged(s);
            hidePasswordIconImageSourceConnector.ActualSourceChanged += (s, e) => OnHidePasswordIconIconPropertyChanged(s);
        }

        internal ImageSource GetShowPasswordIcon() {
            // Returns the connector's resolved source, not the raw ShowPasswordIcon property
            // value.
            return ShowPasswordIconImageSourceConnector.ActualSource.Source;
        }
        internal ImageSource GetHidePasswordIcon() {
            return HidePasswordIconImageSourceConnector.ActualSource.Source;
        }
        protected override EditBaseActualAppearance CreateActualAppearance() {
            return new PasswordEditActualAppearance(this);
        }
        /// <summary>
        /// The string passed matches the public property name, so listeners see the change under
        /// ShowPasswordIcon.
        /// </summary>
        void OnShowPasswordIconPropertyChanged(object sender) {
            RaiseIconPropertyChanged(IconType.ShowPassword, "ShowPasswordIcon");
        }
        void OnHidePasswordIconIconPropertyChanged(object sender) {
            RaiseIconPropertyChanged(IconType.HidePassword, "HidePasswordIcon");
        }
    }
}
