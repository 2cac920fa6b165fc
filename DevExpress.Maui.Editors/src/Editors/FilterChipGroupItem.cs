/*
 * A chip-group filter item backed by a FilterListModel, which it creates together with a
 * display-text callback. It adds the bindable IsMultiline and AllowDeselect options, both false by
 * default. It uses the chip-group default template from the resource helper, and its typed
 * FilterModel and ActualAppearance properties cast the base values.
 */
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.Editors.Internal;
using Microsoft.Maui.Controls;
using ResourcesPath = DevExpress.Maui.Editors.Internal.FilterModelTemplateResourceHelper;

namespace DevExpress.Maui.Editors
{
    public class FilterChipGroupItem : FilterChipGroupItemBase
    {
        static readonly BPRegistrar<FilterChipGroupItem> builder = new BPRegistrar<FilterChipGroupItem>();

        /// <summary>
        /// Defaults to false here, while the checked chip-group base defaults IsMultiline to true.
        /// </summary>
        public static readonly BindableProperty IsMultilineProperty = builder.Create<bool>(nameof(IsMultiline), defaultValue: false);

        public static readonly BindableProperty AllowDeselectProperty = builder.Create<bool>(nameof(AllowDeselect), defaultValue: false);

        internal static void Init() { }

        public bool IsMultiline { get => (bool)GetValue(IsMultilineProperty); set => SetValue(IsMultilineProperty, value); }

        public bool AllowDeselect { get => (bool)GetValue(AllowDeselectProperty); set => SetValue(AllowDeselectProperty, value); }

        new public FilterListModel FilterModel => (FilterListModel)base.FilterModel;

        new public FilterChipGroupItemActualAppearance ActualAppearance => (FilterChipGroupItemActualAppearance)base.ActualAppearance;

        internal override DataTemplate DefaultFilterModelTemplate => FilterModelTemplateResourceHelper.GetTemplate(nameof(ResourcesPath.FilterChipGroupModelTemplate));

        /// <summary>
        /// Passing GetCustomDisplayText as a delegate lets the model request custom chip text from
        /// this item.
        /// </summary>
        internal override FilterModelBase CreateFilterModel(FilterModelClient client) => new FilterListModel(client, this,
            GetCustomDisplayText);

        protected override FormItemBaseActualAppearance CreateActualAppearance() => new FilterChipGroupItemActualAppearance(this);
    }
}
