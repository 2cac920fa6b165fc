namespace DevExpress.Maui.Core {
    /// <summary>
    /// A built-in detail form page (from the editors assembly) whose title the data control sets.
    /// </summary>
    public interface IDetailFormPage {
        void SetTitleLabelText(string text);
    }
}
