namespace DevExpress.Maui.DataForm {
    /// <summary>
    /// Content settings read from a DataFormDisplayOptionsAttribute: group, label and help texts, icon, visibility.
    /// </summary>
    public class DataFormItemDisplayOptionsData {
        public string GroupName { get; set; }
        public object LabelIcon { get; set; }
        public string LabelText { get; set; }
        public string HelpText { get; set; }
        public bool IsVisible { get; set; } = true;
    }
}
