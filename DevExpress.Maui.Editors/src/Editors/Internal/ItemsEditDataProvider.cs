/*
 * Builds the item list that items editors show and the text that stands for their selection. A
 * shared base turns an item into display text, either by reading the DisplayMember property or by
 * using the item itself. The combo box and token edit providers rebuild ItemsSource on each
 * ApplyFilterText call. They filter the editor's collection by its condition and comparison type,
 * put the no-results text in place of an empty result, and have their constructors run this once
 * with empty text. The autocomplete providers fix ItemsSource in the constructor and ignore filter
 * text. Every path ends by passing ItemsSource to the editor's UpdateVisualData.
 */
using Microsoft.Maui;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Controls;
using DevExpress.Maui.Controls;
using DevExpress.Maui.Controls.Internal;
using DevExpress.Maui.CollectionView;
using DevExpress.Maui.Core;
using DevExpress.Data.Extensions;
using DevExpress.Maui.Core.Internal;
using Microsoft.Maui.Platform;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using System;
namespace DevExpress.Maui.Editors.Internal {
    abstract class ItemsEditDataProviderBase {
        protected ItemsEditDataProviderBase(ItemsEditBase itemsEdit) {
            Edit = itemsEdit;
        }
        public IList ItemsSource { get; protected set; }
        protected ItemsEditBase Edit { get; }
        public abstract void ApplyFilterText(string filterText);
        /// <summary>
        /// Base result for editors that supply no selection text: the empty string.
        /// </summary>
        public virtual string RequestDisplayText() {
            return "";
        }
        /// <summary>
        /// Example: with DisplayMember "Name", an item whose Name is "Apple" gives "Apple". With no
        /// DisplayMember, the double 3.5 gives "3,5" under a German UI culture. A null value gives
        /// the empty string, never null.
        /// </summary>
        protected string GetDisplayMemberValue(object item) {
            object value;
            if(String.IsNullOrEmpty(Edit.DisplayMember)) {
                value = item;
            } else {
                ReflectionUtils.TryGetPropertyValue(item, Edit.DisplayMember, out value);
            }
            if(value != null) {
                return Convert.ToString(value, CultureInfo.CurrentUICulture);
            } else {
                return "";
            }
        }
    }
    class ComboBoxEditDataProviderBase : ItemsEditDataProviderBase {
        public ComboBoxEditDataProviderBase(ComboBoxEditBase itemsEdit) : base(itemsEdit) { }
        /// <summary>
        /// Hides the base Edit with the combo base type and casts on each access.
        /// </summary>
        protected new ComboBoxEditBase Edit { get { return (ComboBoxEditBase)base.Edit; } }
        /// <summary>
        /// There are four outcomes. No collection gives an empty list, or only the no-results text
        /// when filtering is on. Filter text with filtering on gives the matching items, or only
        /// the no-results text when none match. Anything else gives the collection itself when it
        /// is an IList (shared, not copied), or else a new list of its items. Example: items Apple
        /// and Banana with Contains and "an" give Banana alone, while "xy" gives the no-results
        /// text and sets HasEmptyItem.
        /// </summary>
        public override void ApplyFilterText(string filterText) {
            bool hasEmptyItem = false;
            if(Edit.CollectionWrapper.Collection == null) {
                var emptySource = new List<object>();
                if(Edit.IsFilterEnabled) {
                    hasEmptyItem = true;
                    emptySource.Add(Edit.ActualNoResultsFoundText);
                }
                ItemsSource = emptySource;
            } else {
                if(Edit.IsFilterEnabled && !String.IsNullOrEmpty(filterText)) {
                    var filtered = ((IEnumerable)Edit.CollectionWrapper.Collection).Cast<object>().Where(GetFilterPredicate(filterText)).ToList();
                    if(filtered.Count == 0) {
                        hasEmptyItem = true;
                        filtered.Add(Edit.ActualNoResultsFoundText);
                    }
                    ItemsSource = filtered;
                } else {
                    if(Edit.CollectionWrapper.Collection is IList) {
                        ItemsSource = (IList)Edit.CollectionWrapper.Collection;
                    } else {
                        ItemsSource = ((IEnumerable)Edit.CollectionWrapper.Collection).Cast<object>().ToList();
                    }
                }
            }
            // Assigned on every call, so the flag drops back to false once real items are shown
            // again; it is set before the editor receives the new list.
            Edit.HasEmptyItem = hasEmptyItem;
            Edit.UpdateVisualData(ItemsSource);
        }
        /// <summary>
        /// Default filters the same way as StartsWith, and any other condition throws
        /// NotImplementedException. Each predicate compares the item's display text using
        /// Edit.FilterComparisonType, so an item whose display value is null is compared as the
        /// empty string.
        /// </summary>
        private Func<object, bool> GetFilterPredicate(string filterText) {
            switch(Edit.FilterCondition) {
                case DataFilterCondition.StartsWith:
                case DataFilterCondition.Default:
                    return (obj) => GetDisplayMemberValue(obj).StartsWith(filterText, Edit.FilterComparisonType);
                case DataFilterCondition.Contains:
                    return (obj) => GetDisplayMemberValue(obj).Contains(filterText, Edit.FilterComparisonType);
                case DataFilterCondition.Equals:
                    return (obj) => GetDisplayMemberValue(obj).Equals(filterText, Edit.FilterComparisonType);
            }
            throw new NotImplementedException();
        }
    }
    abstract class AutocompleteEditBaseDataProvider : ItemsEditDataProviderBase {
        /// <summary>
        /// Reads the collection only once, here. A null collection gives an empty list, an IList is
        /// used as is, and any other sequence is copied into a new list.
        /// </summary>
        protected AutocompleteEditBaseDataProvider(AutoCompleteEditBase itemsEdit) : base(itemsEdit) {
            if(Edit.CollectionWrapper.Collection == null) {
                ItemsSource = new List<object>();
            } else {
                if(Edit.CollectionWrapper.Collection is IList) {
                    ItemsSource = (IList)Edit.CollectionWrapper.Collection;
                } else {
                    ItemsSource = ((IEnumerable)Edit.CollectionWrapper.Collection).Cast<object>().ToList();
                }
            }
            Edit.UpdateVisualData(ItemsSource);
        }
        /// <summary>
        /// Filter text has no effect on this provider's list.
        /// </summary>
        public override void ApplyFilterText(string filterText) {
        }
    }
    class ComboBoxEditDataProvider : ComboBoxEditDataProviderBase {
        public ComboBoxEditDataProvider(ComboBoxEdit comboBox) : base(comboBox) {
            // Empty text takes the unfiltered branch. The list therefore starts with all items, or
            // with only the no-results text when there is no collection and filtering is on.
            ApplyFilterText("");
        }
        ComboBoxEdit ComboBoxEdit { get { return (ComboBoxEdit)Edit; } }
        public override string RequestDisplayText() {
            return GetDisplayMemberValue(ComboBoxEdit.SelectedItem);
        }
    }
    class TokenEditDataProvider : ComboBoxEditDataProviderBase {
        public TokenEditDataProvider(TokenEdit itemsEdit) : base(itemsEdit) {
            ApplyFilterText("");
        }
        TokenEdit TokenEdit { get { return (TokenEdit)Edit; } }
        public override string RequestDisplayText() {
            // Only the first selected item is shown. No selection, or a null SelectedItems, gives
            // the empty string.
            object firstSelectedItem = TokenEdit.SelectedItems == null || TokenEdit.SelectedItems.Count == 0 ? null : TokenEdit.SelectedItems[0];
            return GetDisplayMemberValue(firstSelectedItem);
        }
    }
    class AutocompleteEditDataProvider : AutocompleteEditBaseDataProvider {
        public AutocompleteEditDataProvider(AutoCompleteEdit autocomplete) : base(autocomplete) {
        }
        AutoCompleteEdit AutoCompleteEdit { get { return (AutoCompleteEdit)Edit; } }
        public override string RequestDisplayText() {
            return GetDisplayMemberValue(AutoCompleteEdit.SelectedItem);
        }
    }
    class AutoCompleteTokenEditDataProvider : AutocompleteEditBaseDataProvider {
        public AutoCompleteTokenEditDataProvider(AutoCompleteTokenEdit itemsEdit) : base(itemsEdit) {
        }
        AutoCompleteTokenEdit AutoCompleteTokenEdit { get { return (AutoCompleteTokenEdit)Edit; } }
        public override string RequestDisplayText() {
            // Same rule as the token edit: the first selected item, or the empty string when
            // nothing is selected.
            object firstSelectedItem = AutoCompleteTokenEdit.SelectedItems == null || AutoCompleteTokenEdit.SelectedItems.Count == 0 ? null : AutoCompleteTokenEdit.SelectedItems[0];
            return GetDisplayMemberValue(firstSelectedItem);
        }
    }
}
