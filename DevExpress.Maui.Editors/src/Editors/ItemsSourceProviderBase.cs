/*
 * Links a provider to at most one editor at a time. Assigning Editor unsubscribes from the old
 * editor's TextChanged and Submitted and subscribes to the new one, routing both events into the
 * abstract handlers that subclasses implement.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using System;
using System.ComponentModel;

namespace DevExpress.Maui.Editors {
    [DesignTimeVisible(false)]
    public abstract class ItemsSourceProviderBase : BindableObject {
        AutoCompleteEditBase editor;
        protected abstract void OnEditorTextChanged(object sender, AutoCompleteEditTextChangedEventArgs e);
        protected abstract void OnEditorSubmitted(object sender, EventArgs e);
        protected internal AutoCompleteEditBase Editor {
            get { return editor; }
            internal set {
                // Reassigning the same editor returns early, so its handlers are never subscribed
                // twice.
                if(editor == value) return;
                if(editor != null) OnEditorRemoved();
                editor = value;
                if(editor != null) OnEditorSet();
            }
        }
        protected virtual void OnEditorSet() {
            Editor.TextChanged += OnEditorTextChanged;
            Editor.Submitted += OnEditorSubmitted;
        }
        protected virtual void OnEditorRemoved() {
            Editor.TextChanged -= OnEditorTextChanged;
            Editor.Submitted -= OnEditorSubmitted;
        }
    }
}
