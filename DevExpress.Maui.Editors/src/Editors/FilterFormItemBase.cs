/*
 * A form item that hosts a filter model for one field and shows it through a templated content
 * connector. The constructor creates a FilterItemController with this item as owner, and changes
 * to Context and FieldName are forwarded to that controller. Through IFilterItemOwner, the model
 * is built by the abstract CreateFilterModel and delivered to OnFilterModelSet. OnFilterModelSet
 * rewires the model's change callback, refreshes ResetFilterCommand, runs subclass syncing and
 * passes the model to the connector as content. Each filter change copies the model's Filter into
 * the read-only FilterExpression and raises FilterChanged.
 */
using DevExpress.Data.Filtering;
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.Editors.Internal;
using Microsoft.Maui.Controls;
using System;
using System.Collections.Generic;
using System.Windows.Input;

namespace DevExpress.Maui.Editors
{
    [ContentProperty("Content")]
    public abstract class FilterFormItemBase : FormItemBase, IFilterItemOwner
    {
        static readonly BPRegistrar<FilterFormItemBase> builder = new BPRegistrar<FilterFormItemBase>();
        public static readonly BindableProperty ShowArrowProperty = BindingUtils.Instance.CreateBindableProperty<FilterFormItemBase, bool>(nameof(ShowArrow), false);
        /// <summary>
        /// A new Context is pushed into the controller, which is where the filter model is obtained
        /// from.
        /// </summary>
        public static readonly BindableProperty ContextProperty = builder.Create<FilteringUIContext>(nameof(Context), default, (x,ov,nv)=>x.OnContextChanged(ov,nv));
        /// <summary>
        /// Changing the template re-picks the connector template, falling back to the subclass
        /// default when this is null.
        /// </summary>
        public static readonly BindableProperty FilterModelTemplateProperty = builder.Create<DataTemplate>(nameof(FilterModelTemplate), default, (x,ov,nv)=>x.OnContentTemplateChanged());
        public static readonly BindableProperty FieldNameProperty = builder.Create<string>(nameof(FieldName), default, (x,ov,nv)=>x.OnFieldNameChanged());
        /// <summary>
        /// Read-only key; only this class writes FilterModel and FilterExpression, through their
        /// private setters.
        /// </summary>
        internal static readonly BindablePropertyKey FilterModelPropertyKey = builder.CreateReadOnly<FilterModelBase>(nameof(FilterModel), default(FilterModelBase));
        public static readonly BindableProperty FilterModelProperty = FilterModelPropertyKey.BindableProperty;
        internal static readonly BindablePropertyKey FilterExpressionPropertyKey = builder.CreateReadOnly<CriteriaOperator>(nameof(FilterExpression), default(CriteriaOperator));
        public static readonly BindableProperty FilterExpressionProperty = FilterExpressionPropertyKey.BindableProperty;

        FilterChangedEventArgs filterChangedEventArgs;
        /// <summary>
        /// Created lazily on the first raise with subscribers and reused afterwards;
        /// OnFilterChanged fills it before each raise and clears it afterwards.
        /// </summary>
        FilterChangedEventArgs FilterChangedEventArgs { get { return filterChangedEventArgs ?? (filterChangedEventArgs = new FilterChangedEventArgs()); } }

        internal abstract DataTemplate DefaultFilterModelTemplate { get; }
        internal abstract FilterModelBase CreateFilterModel(FilterModelClient client);

        public FilteringUIContext Context
        {
            get { return (FilteringUIContext)GetValue(ContextProperty); }
            set { SetValue(ContextProperty, value); }
        }
        public string FieldName
        {
            get { return (string)GetValue(FieldNameProperty); }
            set { SetValue(FieldNameProperty, value); }
        }
        public DataTemplate FilterModelTemplate
        {
            get { return (DataTemplate)GetValue(FilterModelTemplateProperty); }
            set { SetValue(FilterModelTemplateProperty, value); }
        }
        public FilterModelBase FilterModel
        {
            get { return (FilterModelBase)GetValue(FilterModelProperty); }
            private set { SetValue(FilterModelPropertyKey, value); }
        }
        public CriteriaOperator FilterExpression
        {
            get { return (CriteriaOperator)GetValue(FilterExpressionProperty); }
            private set { SetValue(FilterExpressionPropertyKey, value); }
        }
        public new FormItemActualAppearance ActualAppearance { get { return (FormItemActualAppearance)base.ActualAppearance; } }
        /// <summary>
        /// Null when no model is attached. This is not a bindable property, so OnFilterModelSet
        /// raises PropertyChanged for it by hand whenever the model is replaced.
        /// </summary>
        public ICommand ResetFilterCommand { 
            get { 
                return FilterModel?.ResetFilterCommand; 
            }
        }

        protected FilterFormItemBase()
        {
            // The controller is created before anything else, because the property-changed
            // handlers write to it.
            Controller = new FilterItemController(this);
            // Reads ContentConnector, so this needs CreateConnectors to have assigned it already;
            // otherwise it throws.
            OnContentTemplateChanged();
            UpdateDefaultText();
        }

        public void ResetFilter() {
            FilterModel?.ResetFilter();
        }

        internal void SyncModel()
        {
            // Does nothing until a model is attached, so subclasses overriding SyncModelCore can
            // assume FilterModel is non-null.
            if (FilterModel == null) return;
            SyncModelCore();
        }
        internal virtual FilterFormItemContentTemplatedConnector CreateContentConnector() {
            // The setter callback places the generated view into FormItemLayout.Content.
            return new FilterFormItemContentTemplatedConnector(this, (owner, x) => owner.FormItemLayout.Content = x);
        }

        internal virtual void SyncModelCore() { }
        internal virtual void OnContextChanged(FilteringUIContext o, FilteringUIContext n) {
            Controller.Context = Context;
        }
        internal virtual void OnFieldNameChanged() {
            Controller.FieldName = FieldName;
            UpdateDefaultText();
        }
        protected override FormItemBaseActualAppearance CreateActualAppearance() {
            return new FormItemActualAppearance(this);
        }
        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            // The parent's binding context can supply Context when none was set on the item
            // directly.
            FilterItemContextHelper.UpdateContextByParentBindingContext(this, ContextProperty);
        }

        protected override void CreateConnectors(IList<IFormItemConnector> connectors) {
            base.CreateConnectors(connectors);
            ContentConnector = CreateContentConnector();
            connectors.Add(ContentConnector);
        }
        void OnContentTemplateChanged() {
            ContentConnector.Template = FilterModelTemplate ?? DefaultFilterModelTemplate;
        }

        void UpdateDefaultText() {
            // An explicitly set Text wins; otherwise the field name is shown. For example,
            // FieldName "Price" gives the text "Price".
            if(!IsSet(TextProperty))
                MauiReflection.Element.SetValueFromRenderer(this, TextProperty, FieldName);
        }

        internal FilterFormItemContentTemplatedConnector ContentConnector { get; private set; }
        internal FilterItemController Controller { get; }

        void OnFilterChanged() 
        {
            // FilterExpression is kept current even when nobody subscribes to FilterChanged.
            FilterExpression = FilterModel?.Filter;
            if (FilterChanged == null)
                return;
            // The shared args carry the new filter only while the handlers run and are cleared
            // after they return.
            FilterChangedEventArgs.Set(FilterModel?.Filter);
            FilterChanged(this, FilterChangedEventArgs);
            FilterChangedEventArgs.Clear();
        }

        void IFilterItemOwner.OnFilterModelSet(FilterModelBase model)
        {
            // FilterChanged on the model is a single delegate field, so nulling it detaches the
            // old model. After that, a replaced model no longer drives this item.
            if (FilterModel != null)
                FilterModel.FilterChanged = null;
            FilterModel = model;
            if (FilterModel != null)
                FilterModel.FilterChanged = OnFilterChanged;
            OnPropertyChanged(nameof(ResetFilterCommand));
            // Subclasses sync against the new model before it becomes the connector's content, so
            // the template binds to a prepared model.
            SyncModel();
            ContentConnector.Content = FilterModel;
        }
        FilterModelBase IFilterItemOwner.CreateFilterModel(FilterModelClient client)
        {
            return CreateFilterModel(client);
        }

        public event EventHandler<FilterChangedEventArgs> FilterChanged;

        /// <summary>
        /// The base item reports false; derived items can override this.
        /// </summary>
        internal virtual bool ActualShowValuesOutOfFilter { get { return false; } }

        protected override BindableProperty ShowArrowVirtualProperty { get { return ShowArrowProperty; } }

        /// <summary>
        /// A connector whose templated content is the filter model, with Label as its control type
        /// argument.
        /// </summary>
        internal class FilterFormItemContentTemplatedConnector : FormItemBaseContentTemplatedConnector<Label, FilterFormItemBase>
        {
            public FilterFormItemContentTemplatedConnector(FilterFormItemBase owner, Action<FilterFormItemBase, View> setControl) : base(owner, setControl, null) { }
            protected override void UpdateBindingContextForTemplatedControl()
            {
                FilterModelBase filterModel = Content as FilterModelBase;
                // When the content is cleared while the control is still bound to a previous
                // model, the binding context is reset inside that model's DoInLockedState.
                if(filterModel == null && TemplatedControl?.BindingContext is FilterModelBase viewModel)
                    viewModel.DoInLockedState(() => TemplatedControl.BindingContext = filterModel);
                else TemplatedControl.BindingContext = filterModel;
            }
        }
    }
}
