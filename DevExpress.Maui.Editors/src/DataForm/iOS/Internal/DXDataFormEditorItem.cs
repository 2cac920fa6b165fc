/*
 * Base for the iOS data form editor wrappers, linking a native editor item to a DataFormItem and
 * its DataFormView, both held weakly. Values flow from the item into the editor through
 * UpdateValue and back through PostValue. The validation calls pass the current editor value to
 * the data form and convert its result to the native error type. Subclasses supply
 * SetEditorValueCore and GetEditorValue. SetEditorValue and HandleValueChangedIfNeeded share
 * updateValueLocker, so a value written in from the item is not reported back as a user change.
 */
using System;
using CoreGraphics;
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.Core.iOS.Internal;
using Foundation;
using UIKit;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Platform;
using DevExpress.Maui.DataForm.Internal;
using DevExpress.iOS.DataForm;
using System.Diagnostics.CodeAnalysis;

namespace DevExpress.Maui.DataForm.iOS.Internal {
    abstract class DXDataFormEditorItem : DXDataFormXamarinEditorItemBase {
        /// <summary>
        /// Weak references keep the editor from holding the item and form alive; Item and DataForm
        /// return null once their target is collected.
        /// </summary>
        WeakReference<DataFormItem> itemRef;
        WeakReference<DataFormView> dataFormRef;

        protected DataFormItem Item {
            get {
                DataFormItem item;
                itemRef.TryGetTarget(out item);
                return item;
            }
        }

        protected DataFormView DataForm {
            get {
                DataFormView dataForm;
                dataFormRef.TryGetTarget(out dataForm);
                return dataForm;
            }
        }

        readonly Locker updateValueLocker = new Locker();
        readonly Locker invalidateNativeLayoutLocker = new Locker();

        public override bool IsActive { get; set; }

        public DXDataFormEditorItem(DataFormView dataForm, DataFormItem dataFormItem) {
            itemRef = new WeakReference<DataFormItem>(dataFormItem);
            dataFormRef = new WeakReference<DataFormView>(dataForm);
        }
        /// <summary>
        /// Native callbacks: the editor argument is ignored and only the event itself is forwarded
        /// to the base.
        /// </summary>
        public void ValueChanged(UIView editor) {
            ValueChanged();
        }
        public void FocusChanged(UIView editor, bool isFocused) {
            FocusChanged(isFocused);
        }
        public override void UpdateValue() {
            var value = (object)Item.GetValue();

            SetEditorValue(value);
        }
        protected virtual void SetEditorValue(object value) {
            updateValueLocker.DoLockedAction(() => {
                SetEditorValueCore(value);
            });
        }
        protected abstract void SetEditorValueCore(object value);
        /// <summary>
        /// Subclasses call this from their change notifications; it is skipped while SetEditorValue
        /// runs, so only changes not caused by UpdateValue reach ValueChanged.
        /// </summary>
        protected void HandleValueChangedIfNeeded() {
            updateValueLocker.DoIfNotLocked(() => {
                HandleValueChangedCore();
            });
        }
        protected virtual void HandleValueChangedCore() {
            ValueChanged();
        }
        public override void PostValue() {
            var value = GetEditorValue();
            Item.SetValue(value);
        }
        public override DataFormValidationError PreValidate() {
            var value = GetEditorValue();
            return MetadataConverter.ToNative(DataForm.PreValidate(value, Item));
        }
        public override DataFormValidationError PostValidate() {
            return MetadataConverter.ToNative(DataForm.PostValidate(Item));
        }
        public override DataFormValidationError Validate() {
            var value = GetEditorValue();
            return MetadataConverter.ToNative(DataForm.Validate(value, Item));
        }
        public override NSObject GetValue() {
            return CSObjectWrapper.Wrap(GetEditorValue());
        }
        protected abstract object GetEditorValue();
        /// <summary>
        /// Requests a relayout of the whole data form's platform view, dispatched through the
        /// form's dispatcher under its own locker. A handler that is not a DataFormViewHandler does
        /// nothing, and an InvalidOperationException from SetNeedsLayout is swallowed.
        /// </summary>
        protected void InvalidateNativeLayout() {
            invalidateNativeLayoutLocker.DispatchLockedActionIfNotLocked(DataForm.Dispatcher, () => {
                var handler = DataForm.Handler as DataFormViewHandler;
                if (handler != null) {
                    try {
                        handler.PlatformView?.SetNeedsLayout();
                    } catch (InvalidOperationException) { 
                    }
                }
            });
        }
    }
}
