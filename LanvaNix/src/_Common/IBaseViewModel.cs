/*
 * Disposable view-model contract with four void page lifecycle callbacks.
 */
namespace LanvaNix._Common;

public interface IBaseViewModel : IDisposable
{
#nullable enable
    void OnPageLoaded();
    void OnPageAppearing();
    void OnPageAppeared();
    void OnPageDisappearing();
}
