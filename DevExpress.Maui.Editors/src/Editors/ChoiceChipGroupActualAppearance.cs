/*
 * Sets the defaults for choice chip groups: it keeps the selectable chip defaults but makes
 * IsMultiline default to false.
 */
namespace DevExpress.Maui.Editors {
    public class ChoiceChipGroupActualAppearance : SelectableChipGroupActualAppearance {
        internal ChoiceChipGroupActualAppearance(ChoiceChipGroup owner) : base(owner) { }
        protected override ChoiceChipGroup Element => (ChoiceChipGroup)base.Element;
        protected override bool GetIsMultiLine() => false;
    }
}
