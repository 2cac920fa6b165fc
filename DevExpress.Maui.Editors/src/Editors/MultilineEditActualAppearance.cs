/*
 * Multiline editor appearance; inherits every value and only narrows Element to MultilineEdit.
 */
namespace DevExpress.Maui.Editors {
    public class MultilineEditActualAppearance : TextEditBaseActualAppearance {
        internal MultilineEditActualAppearance(MultilineEdit owner) : base(owner) { }
        protected override MultilineEdit Element => (MultilineEdit)base.Element;
    }
}
