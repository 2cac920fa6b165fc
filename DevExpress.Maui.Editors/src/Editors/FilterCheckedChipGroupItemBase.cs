/*
 * Shared base for chip-group filter items with checkable chips, adding two bindable options.
 * SelectAllWhenFilterIsNull is copied into the filter model during SyncModelCore. Its change
 * callback calls SyncModel, so a new value reaches an existing model immediately.
 */
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using Microsoft.Maui.Controls;

namespace DevExpress.Maui.Editors
{
    public abstract class FilterCheckedChipGroupItemBase : FilterChipGroupItemBase
    {
        static readonly BPRegistrar<FilterCheckedChipGroupItemBase> builder = new BPRegistrar<FilterCheckedChipGroupItemBase>();

        public static readonly BindableProperty SelectAllWhenFilterIsNullProperty
            = builder.Create<bool>("SelectAllWhenFilterIsNull", false, (x, ov, nv) => x.SyncModel());

        /// <summary>
        /// Defaults to true, unlike FilterChipGroupItem's IsMultiline, which defaults to false.
        /// </summary>
        public static readonly BindableProperty IsMultilineProperty = builder.Create<bool>(nameof(IsMultiline), defaultValue: true);

        public bool SelectAllWhenFilterIsNull { get => (bool)GetValue(SelectAllWhenFilterIsNullProperty); set => SetValue(SelectAllWhenFilterIsNullProperty, value); }

        public bool IsMultiline { get => (bool)GetValue(IsMultilineProperty); set => SetValue(IsMultilineProperty, value); }

        new public FilterCheckedListModelBase FilterModel => (FilterCheckedListModelBase)base.FilterModel;

        internal override void SyncModelCore()
        {
            base.SyncModelCore();
            // This runs after the base sync. The FilterModel cast requires the model to derive
            // from FilterCheckedListModelBase.
            FilterModel.SelectAllWhenFilterIsNull = SelectAllWhenFilterIsNull;
        }
    }
}
