/*
 * Gallery page that hands its view model to the base page, then loads its XAML layout.
 */
using LanvaNix._Common;

namespace LanvaNix.Features;

public partial class GalleryPage : MauiContentPage<BaseGalleryViewModel>
{
  public GalleryPage(BaseGalleryViewModel viewModel) : base(viewModel)
  {
    InitializeComponent();
  }
}
