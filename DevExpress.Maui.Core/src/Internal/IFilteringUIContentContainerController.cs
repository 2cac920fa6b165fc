namespace DevExpress.Maui.Core.Internal {
    /// <summary>
    /// Shows and closes a data control's filtering form in the container its owner chooses.
    /// </summary>
    public interface IFilteringUIContentContainerController {
        bool IsOpened { get; }
        void Show();
        bool Close(bool onLostFocus);
    }
}
