/*
 * Hosts an arbitrary MAUI view from a DataFormCustomItem as a data form editor, wrapped in a
 * DXViewContainer for the native side. The value lives in the item's EditorValue: UpdateValue
 * writes it, and an EditorValue change notification reports a user change. PostValue writes the
 * value back only after such a report. Configure builds or replaces the container when the item's
 * EditorView instance changes. Until Dispose or the next replacement, the class keeps the view's
 * focus, measure and binding context events and the form's DataObject in sync.
 */
using System;
using CoreGraphics;
using DevExpress.iOS.DataForm;
using DevExpress.Maui.Core.Internal;
using DevExpress.iOS.Editors;
using Foundation;
using UIKit;
using Microsoft.Maui.Controls;
using System.Diagnostics.CodeAnalysis;

namespace DevExpress.Maui.DataForm.iOS.Internal {
    class DataFormCustomViewEditor : DXDataFormEditorItem {
        [UnconditionalSuppressMessage("Memory", "MA0002", Justification = "Approved by test.")]
        UIView editor;
        public override UIView Editor { get { return editor; } }
        public override bool ResolveLostFocusInside { get; }

        /// <summary>
        /// Set by HandleValueChangedCore and cleared by UpdateValue; PostValue writes only when it
        /// is true, so a value that merely came from the item is not written back.
        /// </summary>
        bool isEditorValueBackdoorChanged = false;
        /// <summary>
        /// True when the custom view's BindingContext was set by something other than this class;
        /// while true, DataObject changes on the form no longer reassign it.
        /// </summary>
        bool isCustomViewBindingContextManualSet = false;

        public DataFormCustomViewEditor(DataFormView dataForm, DataFormItem dataFormItem) : base(dataForm, dataFormItem) {
            DataForm.PropertyChanged += DataForm_PropertyChanged;
            Item.PropertyChanged += Item_PropertyChanged;
        }

        protected override void SetEditorValueCore(object value) {
            ((DataFormCustomItem)Item).EditorValue = value;
        }
        protected override object GetEditorValue() {
            return ((DataFormCustomItem)Item).EditorValue;
        }

        public override void UpdateValue() {
            base.UpdateValue();
            isEditorValueBackdoorChanged = false; // prevents EditorValue setter for escape double update
        }
        protected override void HandleValueChangedCore() {
            isEditorValueBackdoorChanged = true; // allows EditorValue setter for update
            base.HandleValueChangedCore();
        }
        public override void PostValue() {
            if (!isEditorValueBackdoorChanged)
                return;
            base.PostValue();
        }
        /// <summary>
        /// Safe to repeat: CreateEditor rebuilds only for a different view instance, and the
        /// AutomationId is copied only while the container has no accessibility identifier.
        /// </summary>
        public override void Configure() {
            if (Item is DataFormCustomItem customItem) {
                CreateEditor(customItem.EditorView);
                if (editor != null && string.IsNullOrEmpty(editor.AccessibilityIdentifier))
                    editor.AccessibilityIdentifier = customItem.AutomationId;
            }
        }

        /// <summary>
        /// The old container and its handlers are released first; a null editorView with an
        /// existing editor leaves the editor field null.
        /// </summary>
        protected void CreateEditor(View editorView) {
            if (EditorNeedUpdate(editorView)) {
                ReleaseCurrentEditor();
                editor = CreateCustomEditor(editorView);
                SetupEditor(editorView);
            }
        }
        
        [UnconditionalSuppressMessage("Memory", "MA0003", Justification = "Approved by test.")]
        void XFEditorOnFocused(object sender, FocusEventArgs e) {
            // Reports only changes that differ from IsActive, an unfocus while active or a focus
            // while inactive; a repeated focus while already active is ignored.
            if ((IsActive && !e.IsFocused) || (!IsActive && e.IsFocused))
                FocusChanged(Editor, e.IsFocused);
        }
        DXViewContainer CreateCustomEditor(View editorView) {
            if (editorView != null)
                return new DXViewContainer(editorView, null);

            return null;
        }

        [UnconditionalSuppressMessage("Memory", "MA0003", Justification = "Approved by test.")]
        void DataForm_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e) {
            VisualElement editor = GetXFEditor();
            if (e.PropertyName == "DataObject" && editor != null && isCustomViewBindingContextManualSet == false) {
                editor.BindingContext = DataForm.DataObject;
                // Assigning BindingContext above raises BindingContextChanged, whose handler sets
                // this flag to true; resetting it keeps the view following later DataObject
                // changes.
                isCustomViewBindingContextManualSet = false;
            }
        }
        [UnconditionalSuppressMessage("Memory", "MA0003", Justification = "Approved by test.")]
        void Item_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e) {
            if (e.PropertyName == "EditorValue") {
                HandleValueChangedIfNeeded();
            }
        }

        void SetupEditor(View editorView) {
            if (editorView != null) {
                editorView.Focused += XFEditorOnFocused;
                editorView.Unfocused += XFEditorOnFocused;
                editorView.MeasureInvalidated += XFEditorOnMeasureInvalidated;

                // IsSet tells whether the view's BindingContext was assigned locally, and only an
                // unset context gets the form's DataObject. The handler is attached after that
                // assignment, so the assignment is not counted as a manual change.
                isCustomViewBindingContextManualSet = editorView.IsSet(BindableObject.BindingContextProperty);
                if (isCustomViewBindingContextManualSet == false)
                    editorView.BindingContext = DataForm.DataObject;
                editorView.BindingContextChanged += EditorView_BindingContextChanged;
            }
        }

        [UnconditionalSuppressMessage("Memory", "MA0003", Justification = "Approved by test.")]
        void XFEditorOnMeasureInvalidated(object sender, EventArgs e) {
            InvalidateNativeLayout();
        }
        [UnconditionalSuppressMessage("Memory", "MA0003", Justification = "Approved by test.")]
        void EditorView_BindingContextChanged(object sender, EventArgs e) {
            // Any non-null context change, including the one made in DataForm_PropertyChanged,
            // marks the context as manual; that handler clears the flag again for its own
            // assignment.
            if (GetXFEditor()?.BindingContext != null)
                isCustomViewBindingContextManualSet = true;
        }

        /// <summary>
        /// Compares by reference: the same view instance needs no rebuild, and a null view with no
        /// current editor also returns false.
        /// </summary>
        bool EditorNeedUpdate(View newEditor) {
            if (GetXFEditor() == newEditor)
                return false;
            return true;
        }
        VisualElement GetXFEditor() {
            var container = Editor as DXViewContainer;
            if (container != null)
                return container.Element;
            return null;
        }

        /// <summary>
        /// Detaches the hosted view from its parent and from every handler attached in SetupEditor,
        /// then removes the native container from its superview and disposes it.
        /// </summary>
        void ReleaseCurrentEditor() {
            if (Editor != null) {
                var xfEditor = GetXFEditor();
                if (xfEditor != null) {
                    xfEditor.Parent = null;
                    xfEditor.Focused -= XFEditorOnFocused;
                    xfEditor.Unfocused -= XFEditorOnFocused;
                    xfEditor.BindingContextChanged -= EditorView_BindingContextChanged;
                    xfEditor.MeasureInvalidated -= XFEditorOnMeasureInvalidated;
                }
                Editor.RemoveFromSuperview();
                Editor.Dispose();
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (DataForm != null) {
                    DataForm.PropertyChanged -= DataForm_PropertyChanged;
                }
                if (Item != null) {
                    Item.PropertyChanged -= Item_PropertyChanged;
                }
                ReleaseCurrentEditor();
            }
            base.Dispose(disposing);
        }
    }
}
