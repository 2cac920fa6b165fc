/*
 * Base for filter items whose displayed content is a filter model. Context and FieldName are
 * forwarded to a FilterItemController. Through IFilterItemOwner, the controller can have the item
 * create a model and hand a model back via OnFilterModelSet. Assigning FilterModel moves the
 * FilterChanged delegate from the old model to the new one, syncs subclass settings and makes the
 * model the content. Each later filter change on the model updates FilterExpression and raises
 * FilterChanged. The content template is FilterModelTemplate, or the subclass default while it is
 * null.
 */
using System;
using System.Windows.Input;
using DevExpress.Data.Filtering;
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.Editors.Internal;
using Microsoft.Maui;
using Microsoft.Maui.Controls;

namespace DevExpress.Maui.Editors {
	public abstract class FilterItemBase : FilterItemBaseCore, Internal.IFilterItemOwner, IAppearanceOwner {
		static readonly BPRegistrar<FilterItemBase> builder = new BPRegistrar<FilterItemBase>();
		public static readonly BindableProperty ContextProperty = builder.Create<FilteringUIContext>(nameof(Context), null,
			changed: (x, ov, nv) => {
				x.OnContextChanged();
			}
		);
		public static readonly BindableProperty FilterModelTemplateProperty = builder.Create<DataTemplate>(nameof(FilterModelTemplate), null,
			changed: (x, ov, nv) => {
				x.OnContentTemplateChanged();
			}
		);
		public static readonly BindableProperty FieldNameProperty = builder.Create<string>(nameof(FieldName), null,
			changed: (x, ov, nv) => {
				x.OnFieldNameChanged();
			}
		);
		/// <summary>
		/// FilterModel is read-only outside this assembly; its change callback wires up each new
		/// model.
		/// </summary>
		internal static readonly BindablePropertyKey FilterModelPropertyKey = builder.CreateReadOnly<FilterModelBase>(nameof(FilterModel), null,
			changed: (x, ov, nv) => {
				x.OnFilterModelChanged();
			}
		);
		public static readonly BindableProperty FilterModelProperty = FilterModelPropertyKey.BindableProperty;
		internal static readonly BindablePropertyKey FilterExpressionPropertyKey = builder.CreateReadOnly<CriteriaOperator>(nameof(FilterExpression), null);
		public static readonly BindableProperty FilterExpressionProperty = FilterExpressionPropertyKey.BindableProperty;
		public FilteringUIContext Context {
			get => (FilteringUIContext)GetValue(ContextProperty);
			set => SetValue(ContextProperty, value);
		}
		public FilterModelBase FilterModel {
			get => (FilterModelBase)GetValue(FilterModelProperty);
			internal set => SetValue(FilterModelPropertyKey, value);
		}
		public string FieldName {
			get => (string)GetValue(FieldNameProperty);
			set => SetValue(FieldNameProperty, value);
		}		
		public DataTemplate FilterModelTemplate {
			get => (DataTemplate)GetValue(FilterModelTemplateProperty);
			set => SetValue(FilterModelTemplateProperty, value);
		}
		public CriteriaOperator FilterExpression {
			get => (CriteriaOperator)GetValue(FilterExpressionProperty);
			private set => SetValue(FilterExpressionPropertyKey, value);
		}

		public FilterItemBaseActualAppearance ActualAppearance { get; }

		public ICommand ResetFilterCommand => FilterModel?.ResetFilterCommand;
		internal FilterItemController Controller { get; }
		internal virtual bool ActualShowValuesOutOfFilter => false;
		FilterChangedEventArgs filterChangedEventArgs;
		/// <summary>
		/// One lazily created args instance is reused for every FilterChanged raise; it is filled
		/// before and cleared after each raise, so handlers must not keep it.
		/// </summary>
		FilterChangedEventArgs FilterChangedEventArgs => filterChangedEventArgs ?? (filterChangedEventArgs = new FilterChangedEventArgs());
		public event EventHandler<FilterChangedEventArgs> FilterChanged;
		protected abstract DataTemplate DefaultFilterModelTemplate { get; }

		/// <summary>
		/// The controller is created first, because the change callbacks for Context and FieldName
		/// write to it.
		/// </summary>
		protected FilterItemBase() {
			Controller = new FilterItemController(this);
			ActualAppearance = CreateActualAppearance();
			// FilterModelTemplate defaults to null, so its change callback never fires initially;
			// this call applies DefaultFilterModelTemplate up front.
			OnContentTemplateChanged();
		}

		public void ResetFilter() {
			FilterModel?.ResetFilter();
		}
		/// <summary>
		/// Subclass settings can only be pushed once a model exists; with no model this returns and
		/// the values are synced when one is set.
		/// </summary>
		internal void SyncModel() {
			if(FilterModel == null)
				return;
			SyncModelCore();
		}
		internal abstract FilterModelBase CreateFilterModel(FilterModelClient client);
		internal override object ActualContent => ContentInternal;
		internal virtual void SyncModelCore() { }
		internal abstract FilterItemBaseActualAppearance CreateActualAppearance();
		protected override void OnBindingContextChanged() {
			base.OnBindingContextChanged();
			// Lets FilterItemContextHelper update Context from the parent's binding context
			// whenever this item's binding context changes.
			FilterItemContextHelper.UpdateContextByParentBindingContext(this, ContextProperty);
		}
		void OnFilterModelChanged() {
			// ResetFilterCommand is derived from FilterModel, so bindings to it must be told it
			// changed.
			OnPropertyChanged(nameof(ResetFilterCommand));

			// Syncing before the model becomes content means the displayed model already carries
			// the item's settings.
			SyncModel();
			ContentInternal = FilterModel;
			if(FilterModel != null)
				FilterModel.FilterChanged += OnFilterChanged;
		}

		void OnFilterChanged() {
			// FilterExpression is updated even when nobody subscribes to FilterChanged.
			FilterExpression = FilterModel?.Filter;
			if(FilterChanged == null)
				return;
			FilterChangedEventArgs.Set(FilterModel?.Filter);
			FilterChanged(this, FilterChangedEventArgs);
			FilterChangedEventArgs.Clear();
		}

		void OnContentTemplateChanged() {
			ContentTemplateInternal = FilterModelTemplate ?? DefaultFilterModelTemplate;
		}
		void OnContextChanged() {
			Controller.Context = Context;
		}
		void OnFieldNameChanged() {
			Controller.FieldName = FieldName;
		}
		FilterModelBase Internal.IFilterItemOwner.CreateFilterModel(FilterModelClient client) {
			return CreateFilterModel(client);
		}
		void Internal.IFilterItemOwner.OnFilterModelSet(FilterModelBase model) {
			// Clearing the old model's delegate stops it calling back into this item after it is
			// replaced.
			if(FilterModel != null)
				FilterModel.FilterChanged = null;
			FilterModel = model;
			// Setting FilterModel above ran OnFilterModelChanged, which added OnFilterChanged;
			// this assignment replaces that delegate, so the handler is attached once.
			if(FilterModel != null)
				FilterModel.FilterChanged = OnFilterChanged;
		}

		void IAppearanceOwner.OnAppearanceChanged(bool isThemeChanged) {
		}
	}
}
