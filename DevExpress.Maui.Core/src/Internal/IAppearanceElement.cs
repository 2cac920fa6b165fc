namespace DevExpress.Maui.Core.Internal {
    /// <summary>
    /// An appearance object assigned to a control: Attach links it to the owner it reports its
    /// changes to, Detach unlinks it.
    /// </summary>
    public interface IAppearanceElement {
        void Attach(IAppearanceOwner owner);
        void Detach();
    }
}
