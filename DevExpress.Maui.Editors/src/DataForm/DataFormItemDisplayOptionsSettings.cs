/*
 * Holds the layout half of the display options; each member is nullable so an unwritten attribute
 * value can stay null.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;

namespace DevExpress.Maui.DataForm {
    /// <summary>
    /// Layout settings read from a DataFormDisplayOptionsAttribute; a null value means "not specified".
    /// </summary>
    public class DataFormItemDisplayOptionsSettings {
        public bool? IsLabelVisible { get; set; }
        public double? LabelIndent { get; set; }
        public GridLength? LabelWidth { get; set; }
        public double? LabelMinWidth { get; set; }
        public double? LabelMaxWidth { get; set; }
        /// <summary>
        /// This is not a nullable struct like its neighbours, but null still means no value here:
        /// the attribute leaves it null when EditorWidth is unset or negative.
        /// </summary>
        public DataFormItemLength EditorWidth { get; set; }
        public double? EditorMinWidth { get; set; }
        public double? EditorMaxWidth { get; set; }
        public bool? ReserveBottomTextLine { get; set; }
        public DataFormLabelPosition? LabelPosition { get; set; }
        public LayoutAlignment? LabelHorizontalAlignment { get; set; }
    }
}
