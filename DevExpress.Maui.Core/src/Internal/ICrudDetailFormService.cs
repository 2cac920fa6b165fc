namespace DevExpress.Maui.Core.Internal {
    /// <summary>
    /// Creates the built-in detail form pages; the editors assembly provides it through DynamicServices.
    /// </summary>
    public interface ICrudDetailFormService {
        IDetailFormPage CreateDetailFormContent(DetailFormType detailFormType);
    }
}
