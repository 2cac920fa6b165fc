using LanvaNix._Common.Components;

namespace LanvaNix.Library.Maui;

/// <summary>
/// Shows and closes bottom sheets over the current page.
/// </summary>
public interface IBottomSheetsService
{
    void Show(BaseDXBottomSheet bottomSheet);

    void Close(BaseDXBottomSheet bottomSheet);
}
