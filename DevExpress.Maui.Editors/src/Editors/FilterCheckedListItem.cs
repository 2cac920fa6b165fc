/*
 * Hosts a checked-list filter model as a filter item. It creates a FilterCheckedListModel, uses
 * the "FilterCheckedListModelTemplate" resource as its default content template, and supplies a
 * checked-list appearance. SelectAllWhenFilterIsNull reaches the model through SyncModelCore. That
 * happens when the property changes while a model exists, and again when the base assigns a new
 * model, so a value set earlier is not lost.
 */
using DevExpress.Data.Filtering;
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.Editors.Internal;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace DevExpress.Maui.Editors {
	public class FilterCheckedListItem : FilterListItemBase {
		static readonly BPRegistrar<FilterCheckedListItem> builder = new BPRegistrar<FilterCheckedListItem>();
		public static readonly BindableProperty SelectAllWhenFilterIsNullProperty = builder.Create<bool>(nameof(SelectAllWhenFilterIsNull), false,
			changed: (x, ov, nv) => {
				// SyncModel does nothing while FilterModel is null, so the value is copied later,
				// when a model is assigned.
				x.SyncModel();
			}
		);
		public bool SelectAllWhenFilterIsNull {
			get => (bool)GetValue(SelectAllWhenFilterIsNullProperty);
			set => SetValue(SelectAllWhenFilterIsNullProperty, value);
		}

		public static readonly BindableProperty ShowCheckBoxesProperty = builder.Create<bool>(nameof(ShowCheckBoxes), true);
		public bool ShowCheckBoxes {
			get => (bool)GetValue(ShowCheckBoxesProperty);
			set => SetValue(ShowCheckBoxesProperty, value);
		}
		public new FilterCheckedListModel FilterModel => (FilterCheckedListModel)base.FilterModel;
		public new FilterCheckedListItemActualAppearance ActualAppearance => (FilterCheckedListItemActualAppearance)base.ActualAppearance;
		protected override DataTemplate DefaultFilterModelTemplate => FilterModelTemplateResourceHelper.GetTemplate("FilterCheckedListModelTemplate");

		internal override FilterModelBase CreateFilterModel(FilterModelClient client) {
			// GetCustomDisplayText is passed as a delegate, so the model calls back into this item
			// for display text.
			return new FilterCheckedListModel(client, this, GetCustomDisplayText);
		}
		internal override void SyncModelCore() {
			// The base sync runs first, then the checked-list setting is copied on top.
			base.SyncModelCore();
			FilterModel.SelectAllWhenFilterIsNull = SelectAllWhenFilterIsNull;
		}
		internal override FilterItemBaseActualAppearance CreateActualAppearance() {
			return new FilterCheckedListItemActualAppearance(this);
		}
	}
}
