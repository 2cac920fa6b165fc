/*
 * Bindable named filter: Text names it, and FilterExpression holds its criteria, which can also be
 * set from a string through CriteriaOperatorConverter. FieldName is assigned from inside the
 * assembly, and ActualFilter substitutes it into the expression. That substituted result is what
 * IPredefinedFilter.Filter exposes.
 */
using Microsoft.Maui.Controls;
using System.ComponentModel;
using DevExpress.Data.Filtering;
using DevExpress.Maui.Core.Internal;

namespace DevExpress.Maui.Core {
    public sealed class PredefinedFilter : BindableObject, IPredefinedFilter {
        static readonly BPRegistrar<PredefinedFilter> registrar = new BPRegistrar<PredefinedFilter>();
        public static readonly BindableProperty TextProperty = registrar.Create<string>(nameof(Text), null);
        public static readonly BindableProperty FilterExpressionProperty = registrar.Create<CriteriaOperator>(nameof(FilterExpression), null);
        public string Text {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }
        [TypeConverter(typeof(CriteriaOperatorConverter))]
        public CriteriaOperator FilterExpression {
            get => (CriteriaOperator)GetValue(FilterExpressionProperty);
            set => SetValue(FilterExpressionProperty, value);
        }
        string fieldName;
        internal string FieldName {
            get => fieldName;
            set {
                if(fieldName == value) return;
                fieldName = value;
            }
        }
        /// <summary>
        /// Recomputed on every read, so later changes to FilterExpression or FieldName take effect.
        /// </summary>
        internal CriteriaOperator ActualFilter => PredefinedFiltersSubstituteHelper.SubstituteProperty(FilterExpression, FieldName);
        CriteriaOperator IPredefinedFilter.Filter => ActualFilter;
    }
}
