/*
 * Keeps a filter string and its parsed CriteriaOperator in step. Setting either one rewrites the
 * other and then calls the callback given to the constructor once.
 */
using System;
using DevExpress.Data.Filtering;
using DevExpress.Data.Filtering.Helpers;
using DevExpress.Internal;

namespace DevExpress.Maui.Core.Internal {
    public class DXFilterStringConnector {
        string filterString;
        CriteriaOperator filterExpression;
        /// <summary>
        /// Reentrancy guards: while one side writes the other, the lock stops the second handler
        /// from writing back and from calling the callback a second time.
        /// </summary>
        bool lockFilterStringChanged;
        bool lockFilterExpressionChanged;

        readonly Action onFilterChanged;

        public string FilterString {
            get { return filterString; }
            set { SetPropertyHelper.Set(ref filterString, value, OnFilterStringChanged); }
        }
        public CriteriaOperator FilterExpression {
            get { return filterExpression; }
            set { SetPropertyHelper.Set(ref filterExpression, value, OnFilterExpressionChanged); }
        }

        public DXFilterStringConnector(Action onFilterChanged) {
            this.onFilterChanged = onFilterChanged;
        }

        void OnFilterStringChanged() {
            if(lockFilterStringChanged)
                return;
            lockFilterExpressionChanged = true;
            try {
                // The parse result is taken as is, and whatever the second output holds is
                // discarded.
                FilterExpression = CriteriaParser.Parse(FilterString, out _);
            } finally {
                lockFilterExpressionChanged = false;
            }
            onFilterChanged();
        }
        void OnFilterExpressionChanged(CriteriaOperator oldValue, CriteriaOperator newValue) {
            if(lockFilterExpressionChanged)
                return;
            lockFilterStringChanged = true;
            try {
                // A null expression becomes an empty string, and any other expression becomes its
                // ToString() text.
                FilterString = Object.Equals(FilterExpression, null) ? string.Empty : FilterExpression.ToString();
            } finally {
                lockFilterStringChanged = false;
            }
            onFilterChanged();
        }
    }
}
