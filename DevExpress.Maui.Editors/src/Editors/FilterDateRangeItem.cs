/*
 * Filter form item for a date range. It creates a FilterDateRangeModel that is given this item,
 * and its Min and Max bounds each clamp against the other and resync the model whenever they
 * change. SyncModelCore passes the bounds on to the model as CustomMin and CustomMax, after the
 * range base class has synced its part.
 */
namespace DevExpress.Maui.Editors {
    using System;
    using DevExpress.Maui.Core;
    using DevExpress.Maui.Core.Internal;
    using DevExpress.Maui.Editors.Internal;
    using global::Microsoft.Maui.Controls;

    /// <include file='../api/DevExpress.Maui.Editors.FilterDateRangeItem.xml' path='Docs/Member[@name="class"]/*' />
    public class FilterDateRangeItem : FilterRangeItemBase {
        /// <include file='../api/DevExpress.Maui.Editors.FilterDateRangeItem.xml' path='Docs/Member[@name="EditorDisplayFormat"]/*' />
        public string EditorDisplayFormat { get => (string)GetValue(EditorDisplayFormatProperty); set => SetValue(EditorDisplayFormatProperty, value); }
#pragma warning disable format
        /// <include file='../api/DevExpress.Maui.Editors.FilterDateRangeItem.xml' path='Docs/Member[@name="Min"]/*' />
        public DateTime? Min { get => (DateTime?)GetValue(MinProperty); set => SetValue(MinProperty, value); }
        /// <include file='../api/DevExpress.Maui.Editors.FilterDateRangeItem.xml' path='Docs/Member[@name="Max"]/*' />
        public DateTime? Max { get => (DateTime?)GetValue(MaxProperty); set => SetValue(MaxProperty, value); }
#pragma warning restore format
        /// <include file='../api/DevExpress.Maui.Editors.FilterDateRangeItem.xml' path='Docs/Member[@name="FilterModel"]/*' />
        public new FilterDateRangeModel FilterModel => (FilterDateRangeModel)base.FilterModel;
        /// <summary>
        /// The cast holds because CreateActualAppearance below returns this type.
        /// </summary>
        public new FilterDateRangeItemActualAppearance ActualAppearance => (FilterDateRangeItemActualAppearance)base.ActualAppearance;

        /// <summary>
        /// Default model template, fetched by its resource key through
        /// FilterModelTemplateResourceHelper.
        /// </summary>
        internal override DataTemplate DefaultFilterModelTemplate => FilterModelTemplateResourceHelper.GetTemplate("FilterDateRangeModelTemplate");
        /// <summary>
        /// The model is given the client and this item, and its type matches the cast in
        /// FilterModel.
        /// </summary>
        internal override FilterModelBase CreateFilterModel(FilterModelClient client) => new FilterDateRangeModel(client, this);

        internal override void SyncModelCore() {
            base.SyncModelCore();
            // Null bounds are passed on as null, leaving that side of the range without a custom
            // limit on the model.
            FilterModel.CustomMin = Min;
            FilterModel.CustomMax = Max;
        }
        protected override FormItemBaseActualAppearance CreateActualAppearance() {
            return new FilterDateRangeItemActualAppearance(this);
        }

        /// <summary>
        /// Registrar for this class's bindable properties. EditorDisplayFormat defaults to "d", the
        /// standard short-date format, and binds two-way.
        /// </summary>
        static readonly BPRegistrar<FilterDateRangeItem> builder = new();
#pragma warning disable MA0018 // Do not declare static members on generic types
#pragma warning disable format
        /// <include file='../api/DevExpress.Maui.Editors.FilterDateRangeItem.xml' path='Docs/Member[@name="EditorDisplayFormatProperty"]/*' />
        public static readonly BindableProperty EditorDisplayFormatProperty = builder.Create(x => x.EditorDisplayFormat, "d", null, null, null, BindingMode.TwoWay);
#pragma warning restore format
        /// <include file='../api/DevExpress.Maui.Editors.FilterDateRangeItem.xml' path='Docs/Member[@name="MinProperty"]/*' />
        public static readonly BindableProperty MinProperty = builder.Create(x => x.Min, (DateTime?)null,
            (x, ov, nv) => x.SyncModel(),
            (x, v) => {
                // When both bounds are set, Min is lowered to Max: with Max at day 10, setting Min
                // to day 12 stores day 10. A null on either side leaves the value unchanged.
                if(v.HasValue && x.Max.HasValue) {
                    if(v > x.Max) return x.Max;
                }
                return v;
            });
        /// <include file='../api/DevExpress.Maui.Editors.FilterDateRangeItem.xml' path='Docs/Member[@name="MaxProperty"]/*' />
        public static readonly BindableProperty MaxProperty = builder.Create(x => x.Max, (DateTime?)null,
           (x, ov, nv) => x.SyncModel(),
           (x, v) => {
               // Mirror of the Min rule: Max is raised to Min. Each bound is compared only with
               // the other bound's current value, so the order of assignment matters. With Min at
               // day 20, setting Max to day 10 stores day 20, so to move a range later set Max
               // first, and to move it earlier set Min first.
               if(v.HasValue && x.Min.HasValue) {
                   if(v < x.Min) return x.Min;
               }
               return v;
           });
#pragma warning restore MA0018 // Do not declare static members on generic types
    }
}
