/*
 * Item model hierarchy: BigItem extends MediumItem, so every BigItem also passes an is MediumItem
 * check; SmallItem adds nothing.
 */
namespace LanvaNix.Features
{
    public class BaseItem
    {
        public string Title { get; set; }
        public string Description { get; set; }
    }

    public class SmallItem : BaseItem
    {
    }

    public class MediumItem : BaseItem
    {
        public string SubTitle { get; set; }
    }

    public class BigItem : MediumItem
    {
        public string LongDescription { get; set; }
    }
}
