/*
 * Time editor appearance: the time icon color follows IconColor, and the clear icon defaults to
 * Never unless set on the editor.
 */
using DevExpress.Maui.Core;
using Microsoft.Maui.Graphics;

namespace DevExpress.Maui.Editors {
    public class TimeEditActualAppearance : EditBaseActualAppearance {
        internal TimeEditActualAppearance(TimeEdit owner) : base(owner) { }
        public Color TimeIconColor => GetValue(TimeEdit.TimeIconColorProperty, IconColor);

        protected override TimeEdit Element => (TimeEdit)base.Element;

        protected override IconVisibility GetClearVisibilityDefaultValue() {
            return IconVisibility.Never;
        }
    }
}
