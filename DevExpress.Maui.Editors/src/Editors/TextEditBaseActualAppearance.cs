/*
 * Shared base for text-entry editors. It adds the character counter indent, 4 by default, and
 * narrows Element to TextEditBase.
 */
namespace DevExpress.Maui.Editors {
    public abstract class TextEditBaseActualAppearance : EditBaseActualAppearance {
        protected TextEditBaseActualAppearance(TextEditBase owner) : base(owner) { }
        public double CharacterCounterIndent => GetValue(TextEditBase.CharacterCounterIndentProperty, 4d);
        protected override TextEditBase Element => (TextEditBase)base.Element;
    }
}
