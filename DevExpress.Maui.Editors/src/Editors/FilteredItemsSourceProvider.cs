/*
 * Filters a locally held item list against the editor text on each user keystroke and shows the
 * matches in the drop-down. ItemsSource is normalized into ItemsSourceInternal, which is the same
 * IList, a snapshot copy or an empty list. On text change, the member names to compare are parsed
 * lazily from FilterMembers, falling back to the editor's DisplayMember or to the item itself. A
 * predicate is then chosen by FilterCondition and the matching items are collected into a new
 * list. When nothing matches, the editor's no-results text becomes the only item. The obsolete
 * FilterMode and SuggestionsSource properties forward into FilterCondition and ItemsSource.
 */
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;

namespace DevExpress.Maui.Editors {
    public class FilteredItemsSourceProvider : ItemsSourceProviderBase {
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("Use FilterConditionProperty instead. This member is obsolete since v22.2 and may stop working in upcoming releases.")]
        public static readonly BindableProperty FilterModeProperty;
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("Use ItemsSourceProperty instead. This member is obsolete since v22.2 and may stop working in upcoming releases.")]
        public static readonly BindableProperty SuggestionsSourceProperty;
        public static readonly BindableProperty FilterConditionProperty;
        public static readonly BindableProperty FilterComparisonTypeProperty;
        public static readonly BindableProperty FilterMembersProperty;
        public static readonly BindableProperty ItemsSourceProperty;
        /// <summary>
        /// Member names in FilterMembers may be split by spaces, commas or semicolons: "Name,
        /// City;Code" gives Name, City and Code, because empty entries between ", " are removed.
        /// </summary>
        static readonly char[] separators;
        /// <summary>
        /// Cached member names; null means they are parsed again on the next text change.
        /// </summary>
        string[] filterProperties;
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("Use FilterCondition instead. This member is obsolete since v22.2 and may stop working in upcoming releases.")]
        public FilterMode FilterMode {
            get { return (FilterMode)GetValue(FilterModeProperty); }
            set { SetValue(FilterModeProperty, value); }
        }
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("Use ItemsSource instead. This member is obsolete since v22.2 and may stop working in upcoming releases.")]
        public IEnumerable SuggestionsSource {
            get { return (IEnumerable)GetValue(SuggestionsSourceProperty); }
            set { SetValue(SuggestionsSourceProperty, value); }
        }
        static FilteredItemsSourceProvider() {
            BPRegistrar<FilteredItemsSourceProvider> builder = new BPRegistrar<FilteredItemsSourceProvider>();
            FilterConditionProperty = builder.Create(nameof(FilterCondition), DataFilterCondition.StartsWith, null, null, null, BindingMode.OneWay);
            // Defaults to a case-insensitive comparison in the current culture.
            FilterComparisonTypeProperty = builder.Create(nameof(FilterComparisonType), StringComparison.CurrentCultureIgnoreCase, null, null, null, BindingMode.OneWay);
            FilterMembersProperty = builder.Create(nameof(FilterMembers), (string)null, (x, ov, nv) => { x.OnFilterMembersChanged(); }, null, null, BindingMode.OneWay);
            ItemsSourceProperty = builder.Create(nameof(ItemsSource), (IEnumerable)null, (x, ov, nv) => { x.OnItemsSourceChanged(); }, null, null, BindingMode.OneWay);
            // Setting the obsolete FilterMode converts it through ToFilterCondition and writes the
            // result into FilterCondition.
            FilterModeProperty = builder.Create(nameof(FilterMode), FilterMode.StartsWith, (x, ov, nv) => { x.FilterCondition = nv.ToFilterCondition(); }, null, null, BindingMode.OneWay);
            // The obsolete SuggestionsSource only forwards its value to ItemsSource, which
            // triggers the normal normalization.
            SuggestionsSourceProperty = builder.Create(nameof(SuggestionsSource), (IEnumerable)null, (x, ov, nv) => { x.ItemsSource = nv; }, null, null, BindingMode.OneWay);
            separators = new char[] { ' ', ',', ';' };
        }
        public FilteredItemsSourceProvider() {
            // Starting with an empty list lets the Count check in OnEditorTextChanged work before
            // any ItemsSource is set.
            ItemsSourceInternal = new List<object>();
        }
        public DataFilterCondition FilterCondition {
            get { return (DataFilterCondition)GetValue(FilterConditionProperty); }
            set { SetValue(FilterConditionProperty, value); }
        }
        public StringComparison FilterComparisonType {
            get { return (StringComparison)GetValue(FilterComparisonTypeProperty); }
            set { SetValue(FilterComparisonTypeProperty, value); }
        }
        public string FilterMembers {
            get { return (string)GetValue(FilterMembersProperty); }
            set { SetValue(FilterMembersProperty, value); }
        }
        public IEnumerable ItemsSource {
            get { return (IEnumerable)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }
        IList ItemsSourceInternal { get; set; }
        protected override void OnEditorSet() {
            base.OnEditorSet();
            // Filtering runs synchronously, so loading is switched to manual and cleared, and no
            // wait indicator is left showing.
            Editor.LoadingProgressMode = LoadingProgressMode.Manual;
            Editor.IsLoadingInProgress = false;
        }
        protected override void OnEditorTextChanged(object sender, AutoCompleteEditTextChangedEventArgs e) {
            // Empty text closes the drop-down without filtering.
            if(string.IsNullOrEmpty(Editor.Text)) {
                if(Editor.IsDropDownOpen)
                    Editor.IsDropDownOpen = false;
                return;
            }
            // Text set for reasons other than user input, or an empty source, leaves the current
            // items and drop-down as they are.
            if(e.Reason != AutoCompleteEditTextChangeReason.UserInput || ItemsSourceInternal.Count == 0)
                return;
            // With FilterMembers empty and DisplayMember "Name", the names become just "Name";
            // with both empty, they become a single "", which compares the item itself.
            if(filterProperties == null) {
                if(!string.IsNullOrEmpty(FilterMembers))
                    filterProperties = FilterMembers.Split(separators, StringSplitOptions.RemoveEmptyEntries);
                if(filterProperties == null || filterProperties.Length == 0) {
                    if(!string.IsNullOrEmpty(Editor.DisplayMember))
                        filterProperties = new string[] { Editor.DisplayMember };
                    else
                        filterProperties = new string[] { "" };
                }
            }
            // The predicate captures the current text, and ToList evaluates it at once into a new
            // list, so the editor never shares the source list.
            var items = ItemsSourceInternal.Cast<object>().Where(GetFilterPredicate(Editor.Text)).ToList();
            // The no-results text is inserted as an ordinary item so the drop-down still opens.
            if(items.Count == 0)
                items.Add(Editor.ActualNoResultsFoundText);
            Editor.ItemsSource = items;
            Editor.IsDropDownOpen = true;
        }
        protected override void OnEditorSubmitted(object sender, EventArgs e) {
            if(Editor.IsDropDownOpen)
                Editor.IsDropDownOpen = false;
        }
        void OnItemsSourceChanged() {
            ItemsSourceInternal = null;
            if(ItemsSource == null) {
                ItemsSourceInternal = new List<object>();
                return;
            }
            // An IList is used directly, so later changes to it are seen on the next keystroke;
            // any other enumerable is copied once with ToList.
            IList list = ItemsSource as IList;
            if(list != null) {
                ItemsSourceInternal = list;
                return;
            }
            ItemsSourceInternal = ItemsSource.Cast<object>().ToList();
        }
        void OnFilterMembersChanged() {
            // Clearing the cache forces the new member list to be parsed on the next text change.
            filterProperties = null;
        }
        /// <summary>
        /// Each case tests whether any of the member values matches; an unknown condition throws
        /// NotImplementedException on the first filtered keystroke.
        /// </summary>
        Func<object, bool> GetFilterPredicate(string filterText) {
            switch(FilterCondition) {
                case DataFilterCondition.StartsWith:
                    return (obj) => { return AnyPropertyStartsWith(obj, filterText); };
                case DataFilterCondition.EndsWith:
                    return (obj) => { return AnyPropertyEndsWith(obj, filterText); };
                case DataFilterCondition.Contains:
                    return (obj) => { return AnyPropertyContains(obj, filterText); };
                case DataFilterCondition.Equals:
                    return (obj) => { return AnyPropertyEquals(obj, filterText); };
                default:
                    throw new NotImplementedException();
            }
        }
        /// <summary>
        /// An item matches when any member passes. For the filter "an", Name "Anna" and City
        /// "Paris" match on "Anna", because the default comparison ignores case.
        /// </summary>
        bool AnyPropertyStartsWith(object item, string filterText) {
            for(int i = 0; i < filterProperties.Length; i++) {
                if(GetPropertyValueAsString(item, filterProperties[i]).StartsWith(filterText, FilterComparisonType))
                    return true;
            }
            return false;
        }
        bool AnyPropertyEndsWith(object item, string filterText) {
            for(int i = 0; i < filterProperties.Length; i++) {
                if(GetPropertyValueAsString(item, filterProperties[i]).EndsWith(filterText, FilterComparisonType))
                    return true;
            }
            return false;
        }
        bool AnyPropertyContains(object item, string filterText) {
            for(int i = 0; i < filterProperties.Length; i++) {
                // Uses the string.Contains overload that takes a StringComparison, so
                // FilterComparisonType applies here as well.
                if(GetPropertyValueAsString(item, filterProperties[i]).Contains(filterText, FilterComparisonType))
                    return true;
            }
            return false;
        }
        bool AnyPropertyEquals(object item, string filterText) {
            for(int i = 0; i < filterProperties.Length; i++) {
                if(GetPropertyValueAsString(item, filterProperties[i]).Equals(filterText, FilterComparisonType))
                    return true;
            }
            return false;
        }
        /// <summary>
        /// An empty name compares the item itself. A property read that throws is ignored and
        /// treated as null, which becomes "". With non-empty filter text, such a member never
        /// matches. Values are formatted with CurrentUICulture, so 3.5 reads "3,5" under a culture
        /// that uses a decimal comma.
        /// </summary>
        string GetPropertyValueAsString(object item, string propertyName) {
            object value = null;
            if(string.IsNullOrEmpty(propertyName))
                value = item;
            else {
                try {
                    value = ReflectionUtils.GetPropertyValue(item, propertyName);
                } catch { }
            }
            if(value != null) return Convert.ToString(value, CultureInfo.CurrentUICulture);
            return "";
        }
    }
}
