/*
 * A chip-group filter item with checkable chips, backed by a FilterCheckedListModel. The item
 * supplies a matching appearance object and the checked-chip-group default template. Its typed
 * FilterModel and ActualAppearance properties cast the base values to these types.
 */
using DevExpress.Maui.Core;
using DevExpress.Maui.Editors.Internal;
using Microsoft.Maui.Controls;
using ResourcesPath = DevExpress.Maui.Editors.Internal.FilterModelTemplateResourceHelper;

namespace DevExpress.Maui.Editors
{
    public class FilterCheckedChipGroupItem : FilterCheckedChipGroupItemBase
    {
        internal static void Init() { }

        new public FilterCheckedListModel FilterModel => (FilterCheckedListModel)base.FilterModel;

        new public FilterCheckedChipGroupItemActualAppearance ActualAppearance => (FilterCheckedChipGroupItemActualAppearance)base.ActualAppearance;

        internal override DataTemplate DefaultFilterModelTemplate => FilterModelTemplateResourceHelper.GetTemplate(nameof(ResourcesPath.FilterCheckedChipGroupModelTemplate));

        /// <summary>
        /// Passing GetCustomDisplayText as a delegate lets the model ask this item for custom chip
        /// text.
        /// </summary>
        internal override FilterModelBase CreateFilterModel(FilterModelClient client) => new FilterCheckedListModel(client, this,
            GetCustomDisplayText);

        protected override FormItemBaseActualAppearance CreateActualAppearance() => new FilterCheckedChipGroupItemActualAppearance(this);
    }
}
