/*
 * Numeric range filter item with optional Min and Max bounds and an editor display format. Min and
 * Max are two-way bindable properties. Their coercion keeps Min no greater than Max, and every
 * change calls SyncModel. SyncModelCore copies both bounds into the FilterNumericRangeModel's
 * CustomMin and CustomMax. The model is built by CreateFilterModel and shown through a template
 * looked up by name.
 */
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.Editors.Internal;

namespace DevExpress.Maui.Editors {
    public class FilterNumericRangeItem : FilterRangeItemBase {
        public string EditorDisplayFormat {
            get { return (string)GetValue(EditorDisplayFormatProperty); }
            set { SetValue(EditorDisplayFormatProperty, value); }
        }
        public decimal? Min {
            get { return (decimal?)GetValue(MinProperty); }
            set { SetValue(MinProperty, value); }
        }
        public decimal? Max {
            get { return (decimal?)GetValue(MaxProperty); }
            set { SetValue(MaxProperty, value); }
        }
        /// <summary>
        /// Typed view of the base model; the hard cast requires the model created by
        /// CreateFilterModel.
        /// </summary>
        public FilterNumericRangeModel FilterModel {
            get { return (FilterNumericRangeModel)base.FilterModel; }
        }
        public new FilterNumericRangeItemActualAppearance ActualAppearance {
            get { return (FilterNumericRangeItemActualAppearance)base.ActualAppearance; }
        }

        internal override Microsoft.Maui.Controls.DataTemplate DefaultFilterModelTemplate {
            get { return FilterModelTemplateResourceHelper.GetTemplate("FilterNumericRangeModelTemplate"); }
        }
        internal override FilterModelBase CreateFilterModel(FilterModelClient client) {
            return new FilterNumericRangeModel(client, this);
        }
        /// <summary>
        /// Lets the base class sync first, then writes the bounds; a null bound is passed through
        /// unchanged.
        /// </summary>
        internal override void SyncModelCore() {
            base.SyncModelCore();
            FilterModel.CustomMin = Min;
            FilterModel.CustomMax = Max;
        }
        protected override FormItemBaseActualAppearance CreateActualAppearance() {
            return new FilterNumericRangeItemActualAppearance(this);
        }

        static readonly BPRegistrar<FilterNumericRangeItem> builder = new BPRegistrar<FilterNumericRangeItem>();
        /// <summary>
        /// Empty string by default.
        /// </summary>
        public static readonly Microsoft.Maui.Controls.BindableProperty EditorDisplayFormatProperty = builder.Create("EditorDisplayFormat", "", bindingMode: Microsoft.Maui.Controls.BindingMode.TwoWay);
        /// <summary>
        /// Coercion clamps a Min above the current Max down to Max; e.g. with Max 10, setting Min
        /// to 15 stores 10. If either side is null the value is kept, and the change callback then
        /// resyncs the model.
        /// </summary>
        public static readonly Microsoft.Maui.Controls.BindableProperty MinProperty = builder.Create<decimal?>("Min", null, (x, ov, nv) => { x.SyncModel(); },
            (x, v) => { if (v != null && x.Max != null && v > x.Max) return x.Max; return v; }, bindingMode: Microsoft.Maui.Controls.BindingMode.TwoWay);
        /// <summary>
        /// Mirror of Min's rule; e.g. with Min 5, setting Max to 2 stores 5.
        /// </summary>
        public static readonly Microsoft.Maui.Controls.BindableProperty MaxProperty = builder.Create<decimal?>("Max", null, (x, ov, nv) => { x.SyncModel(); },
            (x, v) => { if (v != null && x.Min != null && v < x.Min) return x.Min; return v; }, bindingMode: Microsoft.Maui.Controls.BindingMode.TwoWay);
        internal static void Init() { }
    }
}
