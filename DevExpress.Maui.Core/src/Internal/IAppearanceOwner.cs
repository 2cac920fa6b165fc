namespace DevExpress.Maui.Core.Internal {
    /// <summary>
    /// A control whose appearance objects report their changes to it; isThemeChanged tells a theme
    /// switch apart from an ordinary property change.
    /// </summary>
    public interface IAppearanceOwner {
        void OnAppearanceChanged(bool isThemeChanged);
    }
}
