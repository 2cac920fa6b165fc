/*
 * Feeds the native iOS data form with its layout and editor descriptions and carries edits and
 * validation back to the MAUI side. The native view asks by group name or index path (section =
 * group index, row = item index in that group); each request is resolved through the shared
 * DataFormDataSource and turned into native info objects. Each visual setting resolves the same
 * way: the item's or group's own value wins when it is set, otherwise the form's ActualAppearance
 * value is used. The form and data source are held only through weak references.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Foundation;

using UIKit;

using XamarinForms = Microsoft.Maui.Controls;

using DevExpress.iOS.DataForm;
using DevExpress.iOS.Editors;
using DevExpress.Maui.Core.iOS.Internal;
using DevExpress.Maui.DataForm.Internal;
using DevExpress.Maui.Editors;

namespace DevExpress.Maui.DataForm.iOS.Internal {
    class DataFormDataProvider : DXDataFormXamarinDataProvider {
        /// <summary>
        /// Weak references keep the provider from holding the form view and data source alive.
        /// </summary>
        public DataFormDataProvider(DataFormView xfDataForm, DataFormDataSource dataSource) {
            xfDataFormRef = new WeakReference<DataFormView>(xfDataForm);
            dataSourceRef = new WeakReference<DataFormDataSource>(dataSource);
        }
        WeakReference<DataFormDataSource> dataSourceRef;
        WeakReference<DataFormView> xfDataFormRef;
        DataFormViewActualAppearance ActualAppearance => xfDataForm.ActualAppearance;
        /// <summary>
        /// Yields null once the data source has been collected; the form accessor below works the
        /// same way.
        /// </summary>
        DataFormDataSource dataSource => dataSourceRef.TryGetTarget(out var reference) ? reference : null;
        DataFormView xfDataForm => xfDataFormRef.TryGetTarget(out var reference) ? reference : null;

        public override nint ViewsCount => dataSource.ViewsCount;
        public override nint GroupsCount => dataSource.GetGroups().Count;

        public override DevExpress.iOS.DataForm.DataFormGroupInfo[] GetGroups() {
            return MakeGroupsInfo(dataSource.GetGroups());
        }

        public override DevExpress.iOS.DataForm.DataFormGroupInfo GetGroup(string groupName) {
            return GetGroupInfo(dataSource.GetGroup(groupName));
        }

        public override DevExpress.iOS.DataForm.DataFormEditorInfo[] GetEditors(string groupName) {
            ICollection<DataFormItem> items = dataSource.GetGroupItems(groupName);
            return MakeEditorsInfo(items);
        }

        /// <summary>
        /// Returns null when no group exists at the index; otherwise the group name as a native
        /// string.
        /// </summary>
        public override NSString GetGroupName(int index) {
            DataFormGroup group = dataSource.GetGroup(index);
            if (group == null) return null;
            return ValueConverter.ConvertToNativeString(group.GroupName);
        }

        /// <summary>
        /// The section picks the group and the row picks the item within that group's item list;
        /// null is returned when no item is found there.
        /// </summary>
        public override NSString GetUniqueId(NSIndexPath path) {
            DataFormGroup group = dataSource.GetGroup(path.Section);
            DataFormItem item = dataSource.GetGroupItem(group.GroupName, path.Row);
            if (item != null)
                return ValueConverter.ConvertToNativeString(item.Id);
            return null;
        }

        /// <summary>
        /// Returns null instead of an empty layout when the path has no item.
        /// </summary>
        public override DataFormEditorLayoutInfo GetEditorLayoutInfo(NSIndexPath path) {
            var layout = new DataFormEditorLayoutInfo();
            DataFormGroup group = dataSource.GetGroup(path.Section);
            DataFormItem item = dataSource.GetGroupItem(group.GroupName, path.Row);
            if (item != null) {
                layout.LineBreakAfter = dataSource.IsLastItemInLine(item);
                // A row span below 1 is raised to 1: a span of 0 or -2 gives 1, a span of 3 stays
                // 3.
                layout.RowSpan = item.RowSpan <= 1 ? 1 : item.RowSpan;
                layout.IndexInRow = item.ItemOrderInRow;
            } else
                return null;
            return layout;
        }

        public override DevExpress.iOS.DataForm.DataFormEditorInfo GetEditor(NSIndexPath path) {
            DataFormItem item = dataSource.GetItem(path.Section, path.Row);
            return GetEditorInfo(item);
        }
        /// <summary>
        /// A group with no item list reports 0 items rather than failing.
        /// </summary>
        public override int GetItemsCount(string groupName) {
            return dataSource.GetGroupItems(groupName)?.Count ?? 0;
        }
        /// <summary>
        /// Translates native index paths to field names, runs the form's whole-form validation on
        /// the converted values, then maps each error back to the path it came from. Returns null
        /// when there are no errors. When two paths carry the same field name, the later one
        /// overwrites both the value and the path.
        /// </summary>
        public override NSDictionary<NSIndexPath, NSString> ValidateValues(NSDictionary<NSIndexPath, NSObject> values) {
            var fieldNameToPath = new Dictionary<string, NSIndexPath>();
            var fieldNameToValue = new Dictionary<string, object>();
            foreach (var item in values) {
                NSIndexPath path = (NSIndexPath)item.Key;
                DataFormItem dataFormItem = dataSource.GetItem(path.Section, path.Row);
                // Native values are converted to the item's actual property type so validation
                // handlers see managed values, not NSObjects.
                object value = ValueConverter.ConvertFromNative(dataFormItem.GetActualPropertyType(), item.Value);
                fieldNameToValue[dataFormItem.FieldName] = value;
                fieldNameToPath[dataFormItem.FieldName] = path;
            }
            var result = xfDataForm.ValidateValues(fieldNameToValue);
            if (result.HasErrors) {
                // Errors are keyed by field name, so fieldNameToPath turns each key back into the
                // index path the native view expects, and the text is converted to NSString.
                var nativeErrors = result.Errors.ToDictionary(error => fieldNameToPath[error.Key], error => ValueConverter.ConvertToNativeString(error.Value));
                return new NSDictionary<NSIndexPath, NSString>(nativeErrors.Keys.ToArray(), nativeErrors.Values.ToArray());
            }
            return null;
        }
        /// <summary>
        /// Converts a native editor value to the item's property type and stores it on the item.
        /// Any exception from the lookup, the conversion or SetValue is discarded, so the call just
        /// returns.
        /// </summary>
        public void PostValue(NSIndexPath path, NSObject newValue) {
            try {
                DataFormItem item = dataSource.GetItem(path.Section, path.Row);
                var value = ValueConverter.ConvertFromNative(item.GetActualPropertyType(), newValue);
                item.SetValue(value);
            }
            catch {}
        }
        /// <summary>
        /// False for a missing item or an empty field name. For a combo box item, the source from
        /// the form's PickerSourceProvider (which can be null) goes to MakeItemSource, and its
        /// result is returned. Any other item returns true.
        /// </summary>
        public override bool IsPickerSourceUpdated(NSIndexPath path) {
            DataFormItem dataFormItem = dataSource.GetItem(path.Section, path.Row);
            if (dataFormItem == null || string.IsNullOrEmpty(dataFormItem.FieldName))
                return false;
            if (dataFormItem is DataFormComboBoxItem comboBoxItem) {
                var itemSource = xfDataForm.PickerSourceProvider?.GetSource(dataFormItem.FieldName);
                return comboBoxItem.MakeItemSource(itemSource);
            }
            return true;
        }
        public override NSArray GetPickerDataSource(NSIndexPath path) {
            DataFormItem item = dataSource.GetItem(path.Section, path.Row);
            return GetSource(item);
        }

        /// <summary>
        /// The result array keeps the order in which the collection enumerates its items.
        /// </summary>
        DevExpress.iOS.DataForm.DataFormEditorInfo[] MakeEditorsInfo(ICollection<DataFormItem> items) {
            DevExpress.iOS.DataForm.DataFormEditorInfo[] info = new DevExpress.iOS.DataForm.DataFormEditorInfo[items.Count];
            var infoIndex = 0;
            foreach(var item in items) {
                info[infoIndex++] = GetEditorInfo(item);
            }
            return info;
        }
        /// <summary>
        /// Builds one native editor description. Nullable item settings fall back to the form when
        /// null; NaN numbers, the form's DefaultPadding and DXColor.Default all count as "not set"
        /// and fall back the same way.
        /// </summary>
        DevExpress.iOS.DataForm.DataFormEditorInfo GetEditorInfo(DataFormItem item) {
            DevExpress.iOS.DataForm.DataFormEditorInfo info = new DevExpress.iOS.DataForm.DataFormEditorInfo();
            info.Type = MetadataConverter.ToNative(item.EditorType);
            info.LabelPosition = MetadataConverter.ToNative(item.LabelPosition ?? ActualAppearance.EditorLabelPosition);
            info.LabelHorizontalAlignment = MetadataConverter.ToNative(item.LabelHorizontalAlignment ?? ActualAppearance.EditorLabelHorizontalAlignment);
            info.IsVisible = item.IsVisible;
            // The native flag hides the label, so the resolved visibility is negated: item null
            // with form labels visible gives HideLabel false.
            info.HideLabel = !(item.IsLabelVisible ?? xfDataForm.IsEditorLabelVisible);
            info.ReserveBottomSpace = item.ReserveBottomTextLine ?? ActualAppearance.ReserveBottomTextLine;
            // With no label text, the field name becomes the label.
            info.LabelText = item.LabelText ?? item.FieldName;
            info.BackgroundColor = item.BackgroundColor.ToUIColorDX();
            info.LabelWidth = GetWidth(item.LabelMinWidth, ActualAppearance.EditorLabelMinWidth, item.LabelMaxWidth, ActualAppearance.EditorLabelMaxWidth, item.LabelWidth, ActualAppearance.EditorLabelWidth, DataFormItem.DefaultLabelWidth, (width, minWidth, maxWidth) => MetadataConverter.ToNative(width, minWidth, maxWidth));
            info.EditorWidth = GetWidth(item.EditorMinWidth, ActualAppearance.EditorMinWidth, item.EditorMaxWidth, ActualAppearance.EditorMaxWidth, item.EditorWidth, ActualAppearance.EditorWidth, DataFormItemLength.Default, (width, minWidth, maxWidth) => MetadataConverter.ToNative(width, minWidth, maxWidth));
            info.Padding = (item.Padding != DataFormView.DefaultPadding ? item.Padding : ActualAppearance.EditorPadding).ToUIEdgeInsets();
            info.LabelToEditorSpacing = (NFloat)(!double.IsNaN(item.LabelIndent) ? item.LabelIndent : ActualAppearance.EditorLabelIndent);
            if (!string.IsNullOrEmpty(item.HelpText))
                info.HelperText = item.HelpText;
            // The icon is not set directly; it is assigned to this same info object through a
            // callback on the form's dispatcher.
            DevExpress.Maui.Core.Internal.ImageConverter.SetPlatformImageAsync(xfDataForm.Dispatcher, item.LabelIcon, (img) => info.LabelIcon = img);
            info.BottomTextFont = GetFont(item.BottomTextFontFamily, ActualAppearance.EditorBottomTextFontFamily, item.BottomTextFontSize, ActualAppearance.EditorBottomTextFontSize, item.BottomTextFontAttributes, ActualAppearance.EditorBottomTextFontAttributes, item.FontAutoScalingEnabled);
            info.LabelFont = GetFont(item.LabelFontFamily, ActualAppearance.EditorLabelFontFamily, item.LabelFontSize, ActualAppearance.EditorLabelFontSize, item.LabelFontAttributes, ActualAppearance.EditorLabelFontAttributes, item.FontAutoScalingEnabled);
            info.ErrorColor = GetColor(item.ErrorColor, ActualAppearance.EditorErrorColor);
            info.HelperColor = GetColor(item.HelpTextColor, ActualAppearance.EditorHelpTextColor);
            info.LabelColor = GetColor(item.LabelColor, ActualAppearance.EditorLabelColor);
            info.EditorHorizontalAlignment = MetadataConverter.ToNative(item.GetEditorAlignment());
            return info;
        }
        /// <summary>
        /// Resolves a width triple. Min and max use the item value unless it is NaN. The width uses
        /// the item value unless it equals defaultWidth. Example: itemMin NaN, formMin 40, itemMax
        /// 300, itemWidth equal to the default, formWidth 120 gives (120, 40, 300) to getResult. An
        /// item explicitly set to the default width therefore still takes the form width.
        /// </summary>
        TResult GetWidth<TProperty, TResult>(double itemMinWidth, double formMinWidth, double itemMaxWidth, double formMaxWidth, TProperty itemWidth, TProperty formWidth, TProperty defaultWidth, Func<TProperty, double, double, TResult> getResult) {
            double finalMinWidth = !double.IsNaN(itemMinWidth) ? itemMinWidth : formMinWidth;
            double finalMaxWidth = !double.IsNaN(itemMaxWidth) ? itemMaxWidth : formMaxWidth;
            var finalWidth = !itemWidth.Equals(defaultWidth) ? itemWidth : formWidth;
            return getResult.Invoke(finalWidth, finalMinWidth, finalMaxWidth);
        }
        /// <summary>
        /// Picks family, size and attributes from the item when set, otherwise from the form. A
        /// size below zero becomes 0 (-4 gives 0), and an empty family becomes null. A Regular,
        /// non-slanted font is built, the attributes are applied, and it is converted to a UIFont
        /// in the form's context.
        /// </summary>
        UIFont GetFont(string itemFontFamily, string formFontFamily, double itemFontSize, double formFontSize, XamarinForms.FontAttributes? itemFontAttributes, XamarinForms.FontAttributes formFontAttributes, bool enableScaling) {
            string fontFamily = !string.IsNullOrEmpty(itemFontFamily) ? itemFontFamily : formFontFamily;
            double fontSize = !double.IsNaN(itemFontSize) ? itemFontSize : formFontSize;
            var fontAttributes = itemFontAttributes != null ? itemFontAttributes.Value : formFontAttributes;
            if (fontSize < 0) {
                fontSize = 0;
            }
            if (string.IsNullOrEmpty(fontFamily)) {
                fontFamily = null;
            }

            return XamarinForms.FontExtensions.WithAttributes(Microsoft.Maui.Font.OfSize(fontFamily, fontSize, Microsoft.Maui.FontWeight.Regular, Microsoft.Maui.FontSlant.Default, enableScaling), fontAttributes).ConvertToUIFont(xfDataForm);
        }
        /// <summary>
        /// DXColor.Default marks an unset item color, so the form color is used then.
        /// </summary>
        UIColor GetColor(Microsoft.Maui.Graphics.Color itemColor, Microsoft.Maui.Graphics.Color formColor) {
            return ((itemColor != DevExpress.Maui.Core.Internal.DXColor.Default) ? itemColor : formColor).ToUIColorDX();
        }
        /// <summary>
        /// Index i of the result matches index i of the group list, which the native view uses as
        /// the section number.
        /// </summary>
        DevExpress.iOS.DataForm.DataFormGroupInfo[] MakeGroupsInfo(IList<DataFormGroup> groups) {
            var groupsInfo = new DevExpress.iOS.DataForm.DataFormGroupInfo[groups.Count];
            for (int i = 0; i < groups.Count; i++) {
                groupsInfo[i] = GetGroupInfo(groups[i]);
            }
            return groupsInfo;
        }
        /// <summary>
        /// Builds one native group description, resolving each setting from the group first and the
        /// form appearance second; a null header text falls back to the group name.
        /// </summary>
        DevExpress.iOS.DataForm.DataFormGroupInfo GetGroupInfo(DataFormGroup group) {
            var info = new DevExpress.iOS.DataForm.DataFormGroupInfo();
            info.Name = ValueConverter.ConvertToNativeString(group.GroupName);
            info.HeaderText = ValueConverter.ConvertToNativeString(group.HeaderText ?? group.GroupName);
            info.IsCollapsed = group.IsCollapsed;
            info.HeaderFont = GetFont(group.HeaderFontFamily, ActualAppearance.GroupHeaderFontFamily, group.HeaderFontSize, ActualAppearance.GroupHeaderFontSize, group.HeaderFontAttributes, ActualAppearance.GroupHeaderFontAttributes, group.FontAutoScalingEnabled);
            info.HeaderBackgroundColor = GetColor(group.HeaderBackgroundColor, ActualAppearance.GroupHeaderBackgroundColor);
            info.ContentBackgroundColor = GetColor(group.ContentBackgroundColor, ActualAppearance.GroupContentBackgroundColor);
            info.HeaderFontColor = GetColor(group.HeaderTextColor, ActualAppearance.GroupHeaderTextColor);
            info.HeaderPadding = (group.HeaderPadding != DataFormView.DefaultPadding ? group.HeaderPadding : ActualAppearance.GroupHeaderPadding).ToUIEdgeInsets();
            info.IsCollapsible = group.AllowCollapse ?? xfDataForm.AllowCollapseGroups;
            info.IsHeaderVisible = group.IsHeaderVisible ?? xfDataForm.IsGroupHeaderVisible;
            info.ContentPadding = (group.ContentPadding != DataFormView.DefaultPadding ? group.ContentPadding : ActualAppearance.ContentPadding).ToUIEdgeInsets();
            info.SeparatorColor = GetColor(group.RowSeparatorColor, ActualAppearance.RowSeparatorColor);
            info.IsLastSeparatorVisible = group.IsLastRowSeparatorVisible ?? ActualAppearance.IsLastRowSeparatorVisible;
            info.SeparatorThickness = (NFloat)(!double.IsNaN(group.RowSeparatorThickness) ? group.RowSeparatorThickness : ActualAppearance.RowSeparatorThickness);
            info.LineEditorSpacing = !double.IsNaN(group.EditorHorizontalSpacing) ? group.EditorHorizontalSpacing : ActualAppearance.EditorHorizontalSpacing;
            if (group.CustomHeader != null) {
                info.CustomHeader = WrapInContainer(group.CustomHeader);
            }

            return info;
        }

        /// <summary>
        /// Setting the form as Parent places the custom header in the form's element tree, from
        /// which MAUI passes down inherited values such as BindingContext, before it is wrapped for
        /// native hosting.
        /// </summary>
        DevExpress.Maui.Core.Internal.DXViewContainer WrapInContainer(XamarinForms.VisualElement view) {
            view.Parent = xfDataForm;
            return new DevExpress.Maui.Core.Internal.DXViewContainer(view);
        }
        /// <summary>
        /// Null for a missing item or empty field name. A combo box item always uses its own
        /// ActualItemsSource; any other item uses the provider's source, or null when there is
        /// none.
        /// </summary>
        NSArray GetSource(DataFormItem item) {
            if (item == null || string.IsNullOrEmpty(item.FieldName))
                return null;
            var itemSource = xfDataForm.PickerSourceProvider?.GetSource(item.FieldName);
            if (item is DataFormComboBoxItem comboBoxItem) {
                return comboBoxItem.ActualItemsSource.ToNativeArray();
            }
            if (itemSource == null) return null;
            return itemSource.ToNativeArray();
        }
    }
}
