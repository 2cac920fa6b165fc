// Stand-in for Microsoft.Maui.Platform.PageViewController (MAUI iOS): the view controller of a page.
namespace Microsoft.Maui.Platform;

public class PageViewController : ContainerViewController
{
    public PageViewController(IView page, IMauiContext mauiContext)
    {
        Context = mauiContext;
        CurrentView = page;
    }
}
