/*
 * Exposes the effective colors of an autocomplete editor's wait indicator and submit icon. Each
 * getter passes the editor's property and a fallback to GetValue: the theme's primary color for
 * the wait indicator and the inherited IconColor for the submit icon.
 */
namespace DevExpress.Maui.Editors {
    using DevExpress.Maui.Editors.Internal;
    using Microsoft.Maui.Graphics;

    public class AutoCompleteEditBaseActualAppearance : ItemsEditBaseActualAppearance {
        internal AutoCompleteEditBaseActualAppearance(AutoCompleteEditBase owner)
            : base(owner) {
        }
        protected override AutoCompleteEditBase Element {
            get { return (AutoCompleteEditBase)base.Element; }
        }

        public Color WaitIndicatorColor {
            get { return GetValue<Color>(AutoCompleteEditBase.WaitIndicatorColorProperty, Core.ThemeManager.Theme.Scheme.Primary); }
        }
        public Color SubmitIconColor {
            get { return GetValue<Color>(AutoCompleteEdit.SubmitIconColorProperty, IconColor); }
        }
    }
}
