/*
 * Generic base for editors backed by the MAUI control in the item's InnerEditor; TXFEditor is the
 * control type and TEditor its native iOS view. The constructor takes that control, subscribes to
 * its focus and property changes, and resolves the native view through the control's handler. Both
 * objects are kept only through weak references. Values are read and written through the single
 * bindable property named by EditorValueProperty, and changes to that property are reported as
 * value changes.
 */
using CoreGraphics;
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using DevExpress.iOS.DataForm;
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.Core.iOS.Internal;
using Foundation;
using UIKit;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Handlers.Items;

namespace DevExpress.Maui.DataForm.iOS.Internal {
    abstract class DataFormEditorBase<TXFEditor, TEditor> : DXDataFormEditorItem
        where TXFEditor : VisualElement
        where TEditor : UIView {

        /// <summary>
        /// Stays null when the item's InnerEditor is not a TXFEditor, which makes NativeView and
        /// Editor return null.
        /// </summary>
        private readonly WeakReference<TEditor> nativeViewWeakRef;
        private WeakReference<TXFEditor> xfEditorWeakRef;

        protected TEditor NativeView {
            get {
                TEditor editor = null;
                nativeViewWeakRef?.TryGetTarget(out editor);
                return editor;
            }
        }
        public override UIView Editor { get => NativeView; }

        protected abstract BindableProperty EditorValueProperty { get; }

        public override bool ResolveLostFocusInside { get; }

        protected TXFEditor XFEditor {
            get {
                TXFEditor editor;
                xfEditorWeakRef.TryGetTarget(out editor);
                return editor;
            }
        }

        public DataFormEditorBase(DataFormView dataForm, DataFormItem dataFormItem)
            : base(dataForm, dataFormItem)
        {
            // Runs after the base constructor has stored the item reference, so Item is available
            // to CreateEditor.
            xfEditorWeakRef = new WeakReference<TXFEditor>(InitEditor(dataForm));
            if (XFEditor != null)
                nativeViewWeakRef = new WeakReference<TEditor>(GetNativeView(XFEditor));
        }

        TXFEditor InitEditor(DataFormView dataForm) {
            TXFEditor view = CreateEditor();
            if (view != null) {
                view.Focused += Editor_FocusChanged;
                view.Unfocused += Editor_FocusChanged;
                view.PropertyChanged += Editor_PropertyChanged;
            }

            return view;
        }

        [UnconditionalSuppressMessage("Memory", "MA0003", Justification = "Approved by test.")]
        void Editor_FocusChanged(object sender, FocusEventArgs e) {
            OnFocusChanged(e.IsFocused);
        }
        [UnconditionalSuppressMessage("Memory", "MA0003", Justification = "Approved by test.")]
        void Editor_PropertyChanged(object sender, PropertyChangedEventArgs e) {
            // Filtering by name keeps other property changes of the control from reaching
            // ValueChanged.
            if (e.PropertyName == EditorValueProperty.PropertyName) {
                HandleValueChangedIfNeeded();
            }
        }
        protected override void SetEditorValueCore(object value) {
            var xfEditor = (BindableObject)XFEditor;
            if (xfEditor == null)
                return;
            xfEditor.SetValue(EditorValueProperty, value);
        }
        protected override object GetEditorValue() {
            return ((BindableObject)XFEditor)?.GetValue(EditorValueProperty);
        }
        /// <summary>
        /// Reports focus only when it differs from IsActive, for example a focus while inactive or
        /// an unfocus while active; subclasses override this to skip or replace the report.
        /// </summary>
        protected virtual void OnFocusChanged(bool isFocused) {
            if ((IsActive && !isFocused) || (!IsActive && isFocused))
                FocusChanged(NativeView, isFocused);
        }
        protected virtual TEditor GetNativeView(VisualElement view) {
            // Returns null when the handler's platform view is not a TEditor.
            return ViewHelper.ToHandler(view).PlatformView as TEditor;
        }

        protected TXFEditor CreateEditor() {
            return Item.InnerEditor as TXFEditor;
        }

        /// <summary>
        /// Hands the control to the item for configuration, then copies the control's AutomationId
        /// to the native view's accessibility identifier.
        /// </summary>
        public override void Configure() {
            Item.ConfigureEditor((VisualElement)XFEditor);
            if (NativeView != null)
                NativeView.AccessibilityIdentifier = XFEditor?.AutomationId;
        }
        /// <summary>
        /// Unsubscribes only while the control can still be reached through the weak reference.
        /// </summary>
        protected override void Dispose(bool disposing) {
            var xfEditor = XFEditor;
            if (disposing && xfEditor != null) {
                xfEditor.Focused -= Editor_FocusChanged;
                xfEditor.Unfocused -= Editor_FocusChanged;
                xfEditor.PropertyChanged -= Editor_PropertyChanged;
            }
            base.Dispose(disposing);
        }
    }
}
