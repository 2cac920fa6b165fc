/*
 * Filter form items that change a filter value when tapped. The abstract base subscribes to its
 * own Tap event in the constructor. It forwards a tap to the derived OnTapped only when a filter
 * model exists, so taps before the model is created do nothing. The check item moves its model's
 * value to the next check state through CheckEditStateHelper, taking into account whether the
 * indeterminate state may be entered. The switch item negates its model's value. Each concrete
 * item creates its own typed model and appearance object and loads a named default template from
 * the resource helper.
 */
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.Editors.Internal;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using System.ComponentModel;
using ResourcesPath = DevExpress.Maui.Editors.Internal.FilterModelTemplateResourceHelper;

namespace DevExpress.Maui.Editors
{
    public abstract class FilterCheckItemBase : FilterFormItemBase
    {
        internal abstract void OnTapped();

        /// <summary>
        /// Because the subscription is made here, every instance routes taps through OnTap. Derived
        /// classes therefore override OnTapped rather than handling Tap themselves.
        /// </summary>
        protected FilterCheckItemBase() => Tap += OnTap;

        /// <summary>
        /// Points the base item's tap-permission logic at the AllowTap property registered below.
        /// </summary>
        protected override BindableProperty AllowTapVirtualProperty => AllowTapProperty;

        /// <summary>
        /// This is a one-way nullable bool that defaults to true, so tapping is enabled unless it
        /// is turned off.
        /// </summary>
        public static readonly BindableProperty AllowTapProperty
            = BindingUtils.Instance.CreateBindableProperty<FilterFormItemBase, bool?>(nameof(AllowTap), true, BindingMode.OneWay);

        /// <summary>
        /// The connector writes the templated content into FormItemLayout.InlineContent rather than
        /// the layout's main Content slot.
        /// </summary>
        internal override FilterFormItemBase.FilterFormItemContentTemplatedConnector CreateContentConnector() => new FilterFormItemContentTemplatedConnector(this, (owner, x) => owner.FormItemLayout.InlineContent = x);

        void OnTap(object sender, HandledEventArgs e)
        {
            // A tap that arrives before CreateFilterModel has produced a model is ignored, so
            // OnTapped can rely on a non-null model.
            if (FilterModel == null)
                return;
            OnTapped();
        }
    }

    public class FilterCheckItem : FilterCheckItemBase
    {
        static readonly BPRegistrar<FilterCheckItem> builder = new BPRegistrar<FilterCheckItem>();

        public static readonly BindableProperty EditorCheckedColorProperty = builder.Create<Color>(nameof(EditorCheckedColor));
        /// <summary>
        /// Defaults to true, so taps may cycle the value into the indeterminate state unless this
        /// is switched off.
        /// </summary>
        public static readonly BindableProperty AllowIndeterminateInputProperty = builder.Create<bool>(nameof(AllowIndeterminateInput), defaultValue: true);

        internal static void Init() { }

        /// <summary>
        /// The cast relies on the base model being the one that CreateFilterModel below returns. A
        /// null model passes through as null.
        /// </summary>
        new public FilterCheckItemModel FilterModel => (FilterCheckItemModel)base.FilterModel;

        public Color EditorCheckedColor { get => (Color)GetValue(EditorCheckedColorProperty); set => SetValue(EditorCheckedColorProperty, value); }

        public bool AllowIndeterminateInput { get => (bool)GetValue(AllowIndeterminateInputProperty); set => SetValue(AllowIndeterminateInputProperty, value); }

        new public FilterCheckItemActualAppearance ActualAppearance => (FilterCheckItemActualAppearance)base.ActualAppearance;

        internal override DataTemplate DefaultFilterModelTemplate => FilterModelTemplateResourceHelper.GetTemplate(nameof(ResourcesPath.FilterCheckItemModelTemplate));

        internal override FilterModelBase CreateFilterModel(FilterModelClient client) => new FilterCheckItemModel(client, this);

        /// <summary>
        /// The next value depends on both the current value and AllowIndeterminateInput. The helper
        /// decides the cycle order.
        /// </summary>
        internal override void OnTapped() => FilterModel.Value = CheckEditStateHelper.GetNextValue(FilterModel.Value, AllowIndeterminateInput);

        protected override FormItemBaseActualAppearance CreateActualAppearance() => new FilterCheckItemActualAppearance(this);
    }

    public class FilterSwitchItem : FilterCheckItemBase
    {
        static readonly BPRegistrar<FilterSwitchItem> builder = new BPRegistrar<FilterSwitchItem>();

        public static readonly BindableProperty ThumbColorProperty = builder.Create<Color>(nameof(ThumbColor));

        internal static void Init() { }

        new public FilterSwitchItemModel FilterModel => (FilterSwitchItemModel)base.FilterModel;

        new public FilterSwitchItemActualAppearance ActualAppearance => (FilterSwitchItemActualAppearance)base.ActualAppearance;

        public Color ThumbColor { get => (Color)GetValue(ThumbColorProperty); set => SetValue(ThumbColorProperty, value); }

        internal override DataTemplate DefaultFilterModelTemplate => FilterModelTemplateResourceHelper.GetTemplate(nameof(ResourcesPath.FilterSwitchModelTemplate));

        internal override FilterModelBase CreateFilterModel(FilterModelClient client) => new FilterSwitchItemModel(client, this);

        /// <summary>
        /// Every tap that passes the null-model guard flips the value.
        /// </summary>
        internal override void OnTapped() => FilterModel.Value = !FilterModel.Value;

        protected override FormItemBaseActualAppearance CreateActualAppearance() => new FilterSwitchItemActualAppearance(this);
    }
}
