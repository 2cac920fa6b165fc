/*
 * Selects the item template for gallery lists: MediaViewItem instances, including derived types,
 * get GalleryViewItemTemplate, and everything else falls back to the base selector.
 */
using LanvaNix._Common;
using LanvaNix._Common.Cells.Models;

namespace LanvaNix.Features;

public class GalleryItemTemplateSelector : BaseDataTemplateSelector
{
    public DataTemplate GalleryViewItemTemplate { get; set; }

    protected override DataTemplate? OnSelectTemplate(object item, BindableObject container)
    {
        switch (item)
        {
            case MediaViewItem:
                return GalleryViewItemTemplate;
        }
        return base.OnSelectTemplate(item, container);
    }
}
