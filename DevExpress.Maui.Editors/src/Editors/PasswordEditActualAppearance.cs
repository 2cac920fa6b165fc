/*
 * Password editor appearance: the password icon color follows IconColor, and the clear icon
 * defaults to Never instead of showing on focus with text.
 */
using DevExpress.Maui.Core;
using Microsoft.Maui.Graphics;

namespace DevExpress.Maui.Editors {
    public class PasswordEditActualAppearance : TextEditBaseActualAppearance {
        internal PasswordEditActualAppearance(PasswordEdit owner) : base(owner) { }

        public Color PasswordIconColor => GetValue(PasswordEdit.PasswordIconColorProperty, IconColor);

        protected override PasswordEdit Element => (PasswordEdit)base.Element;

        protected override IconVisibility GetClearVisibilityDefaultValue() {
            return IconVisibility.Never;
        }
    }
}
