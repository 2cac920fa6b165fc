/*
 * Subclasses CollectionViewItem unchanged, inheriting its display name, key and selection flag.
 */
namespace LanvaNix.Features
{
    public class AgeGroupViewItem : CollectionViewItem
    {
        
    }
}
