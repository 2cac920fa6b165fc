/*
 * Implements INativeDataForm on iOS by forwarding each request to the native DXDataFormView, which
 * is reached through a weak reference. Property-based calls first turn the property name into
 * index paths by scanning the shared data source for items with that field name. Most calls use
 * the null-conditional operator, so they do nothing when the native view is gone.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Foundation;
using UIKit;
using DevExpress.Maui.DataForm.Internal;
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.iOS.Internal;

namespace DevExpress.Maui.DataForm.iOS.Internal {
    class DataFormNativeBridge : INativeDataForm {
        readonly WeakReference<DevExpress.iOS.DataForm.DXDataFormView> dataFormViewWeak;
        readonly DataFormDataSource dataSource;

        DevExpress.iOS.DataForm.DXDataFormView DataFormView {
            get {
                dataFormViewWeak.TryGetTarget(out DevExpress.iOS.DataForm.DXDataFormView dataFormView);
                return dataFormView;
            }
        }
        public DataFormNativeBridge(WeakReference<DevExpress.iOS.DataForm.DXDataFormView> dataFormView, DataFormDataSource dataSource) {
            this.dataFormViewWeak = dataFormView;
            this.dataSource = dataSource;
        }

        /// <summary>
        /// The getter casts the native value straight to the managed enum, while the setter goes
        /// through MetadataConverter.
        /// </summary>
        CommitMode INativeDataForm.CommitMode {
            get { return (CommitMode)DataFormView.CommitMode; }
            set { DataFormView.CommitMode = MetadataConverter.ToNative(value); }
        }

        CommitMode INativeDataForm.ValidationMode {
            get { return (CommitMode)DataFormView.ValidationMode; }
            set { DataFormView.ValidationMode = MetadataConverter.ToNative(value); }
        }

        /// <summary>
        /// Reads only the first editor bound to the property. Null is returned when there is no
        /// such editor or when the conversion to the item's property type throws.
        /// </summary>
        object INativeDataForm.GetValue(string propertyName) {
            var path = GetPathForProperty(propertyName)?.FirstOrDefault();
            if (path != null) {
                var value = DataFormView?.GetEditorValue(path);
                var dataFormItem = dataSource?.GetItem(path.Section, path.Row);
                try {
                    return ValueConverter.ConvertFromNative((dataFormItem).GetActualPropertyType(), value);
                }
                catch { }
            }
            return null;
        }

        void INativeDataForm.ResetValue(string propertyName) {
            foreach (var path in GetPathForProperty(propertyName))
                DataFormView?.ResetEditorValue(path);
        }

        /// <summary>
        /// True when the native view is gone or no editor has this field. Because of &amp;&amp;,
        /// editors after the first invalid one are not validated.
        /// </summary>
        bool INativeDataForm.Validate(string propertyName) {
            if (DataFormView == null) return true;
            bool isValid = true;
            foreach (var path in GetPathForProperty(propertyName))
                isValid = isValid && DataFormView.Validate(path);
            return isValid;
        }

        bool INativeDataForm.Validate() {
            if (DataFormView == null) return true;
            return DataFormView.Validate();
        }

        void INativeDataForm.Commit(string propertyName) {
            foreach (var path in GetPathForProperty(propertyName))
                DataFormView?.Commit(path);
        }

        void INativeDataForm.Commit() {
            DataFormView?.Commit();
        }

        void INativeDataForm.UpdateAllGroups() {
            // If GetGroups() returns null, comparing i with a null count is false and the loop
            // does not run.
            for (int i = 0; i < dataSource.GetGroups()?.Count; i++) {
                DataFormView?.InvalidateGroup(i);
            }
        }

        void INativeDataForm.UpdateAllEditors() {
            // Each editor is addressed by its row in the group's item list and the group's index
            // as the section.
            foreach (var group in dataSource.GetGroups()) {
                var groupIndex = dataSource.GetGroupIndex(group.GroupName);
                var groupItems = dataSource.GetGroupItems(group.GroupName);
                for (int i = 0; i < groupItems.Count; i++)
                    DataFormView?.InvalidateEditor(NSIndexPath.FromRowSection(i, groupIndex));
            }
        }

        void INativeDataForm.UpdateBackground(Microsoft.Maui.Graphics.Color color) {
            DataFormView.BackgroundColor = color.ToUIColorDX();
        }

        void INativeDataForm.UpdateGroup(string groupName) {
            var groupIndex = dataSource.GetGroupIndex(groupName);
            DataFormView?.InvalidateGroup(groupIndex);
        }

        void INativeDataForm.ViewsStructureChanged() {
            DataFormView?.GroupsStructureChanged();
        }
        void INativeDataForm.ViewsStructureChanged(string groupName) {
            // Skipped for an empty name and for a negative index, which means the group was not
            // found.
            if(!string.IsNullOrEmpty(groupName))
            {
                var index = dataSource.GetGroupIndex(groupName);
                if(index >= 0)
                {
                    DataFormView?.GroupStructureChanged(index);
                }
            }
        }

        void INativeDataForm.UpdateEditor(string propertyName) {
            foreach (var path in GetPathForProperty(propertyName))
                DataFormView?.InvalidateEditor(path);
        }

        /// <summary>
        /// Collects every path whose item field name equals propertyName, so one property can map
        /// to several editors; the list is empty when none match. Example: "Email" as the third
        /// item of the group at index 1 gives the path (row 2, section 1).
        /// </summary>
        List<NSIndexPath> GetPathForProperty(string propertyName) {
            var indexeses = new List<NSIndexPath>();
            foreach(var group in dataSource.GetGroups()) {
                var items = dataSource.GetGroupItems(group.GroupName);
                if(items != null) {
                    int iGroup = dataSource.GetGroupIndex(group.GroupName);
                    for(int iItem = 0; iItem < items.Count; iItem++)
                        if(items[iItem].FieldName == propertyName)
                            indexeses.Add(NSIndexPath.FromRowSection(iItem, iGroup));
                }
            }
            return indexeses;
        }
    }
}
