/*
 * Content page bound to BaseViewModel, adding nothing beyond MauiContentPage.
 */
using LanvaNix._Common.ViewModels;

namespace LanvaNix._Common;

public class BaseContentPage : MauiContentPage<BaseViewModel>
{
    public BaseContentPage() : base()
    {
    }
}
