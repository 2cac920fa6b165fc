/*
 * Defines a concrete list filter item whose single-choice variant builds a FilterListModel, a
 * radio-list appearance and the radio-list model template. It adds only a ShowRadioButtons setting
 * on top of the base list item.
 */
using DevExpress.Maui.Editors.Internal;
using Microsoft.Maui.Controls;
using DevExpress.Maui.Core.Internal;
using System.ComponentModel;
using DevExpress.Maui.Core;

namespace DevExpress.Maui.Editors {
    using DevExpress.Maui.Core.Internal;
    using System.ComponentModel;
    using Microsoft.Maui.Controls;
    using DevExpress.Maui.Editors.Internal;

    public class FilterRadioListItem : FilterListItemBase {
        static readonly BPRegistrar<FilterRadioListItem> builder = new();
        public static readonly BindableProperty ShowRadioButtonsProperty = builder.Create<bool>("ShowRadioButtons", defaultValue: true);
        internal static void Init() { }
        public bool ShowRadioButtons {
            get { return (bool)GetValue(ShowRadioButtonsProperty); }
            set { SetValue(ShowRadioButtonsProperty, value); }
        }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public new FilterListModel? FilterModel => (FilterListModel?)base.FilterModel;
        [EditorBrowsable(EditorBrowsableState.Never)]
        public new FilterRadioListItemActualAppearance ActualAppearance => (FilterRadioListItemActualAppearance)base.ActualAppearance;

        /// <summary>
        /// Template looked up by resource key each time the property is read.
        /// </summary>
        protected override DataTemplate? DefaultFilterModelTemplate => FilterModelTemplateResourceHelper.GetTemplate("FilterRadioListModelTemplate");

        internal override FilterModelBase CreateFilterModel(FilterModelClient client) {
            // Passing GetCustomDisplayText lets the model route its display text through this
            // item's CustomDisplayText event.
            return new FilterListModel(client, this, GetCustomDisplayText);
        }
        /// <summary>
        /// Returns the appearance type that the ActualAppearance casts expect, so the casts
        /// succeed.
        /// </summary>
        internal override FilterItemBaseActualAppearance CreateActualAppearance() => new FilterRadioListItemActualAppearance(this);
    }
}
