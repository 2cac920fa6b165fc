namespace DevExpress.Maui.Core {
    /// <summary>
    /// A built-in edit form page (from the editors assembly) whose save button text the data control sets.
    /// </summary>
    public interface IDetailEditFormPage {
        void SetSaveButtonText(string text);
    }
}
