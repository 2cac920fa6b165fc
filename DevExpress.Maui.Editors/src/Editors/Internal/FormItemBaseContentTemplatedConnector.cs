/*
 * Lets the owner's child come from a content object as well as from a template.
 * RecreateControlCore checks three cases in order. A template, or a selector's choice, is inflated
 * first. Otherwise a View given as content is used directly. Otherwise any other non-null content
 * is shown in a new default control whose binding context is that content. A new content value,
 * whether from the setter or from an owner property notification, goes through OnContentChanged,
 * which rebuilds and then rebinds.
 */
using Microsoft.Maui.Controls;
using System;
using System.Collections.Generic;

namespace DevExpress.Maui.Editors.Internal {
    public abstract class FormItemBaseContentTemplatedConnector<TControl, TOwner> : FormItemBaseTemplatedConnector<TControl, TOwner>
        where TControl : View, new()
        where TOwner : View {
        object content;
        protected FormItemBaseContentTemplatedConnector(TOwner owner, Action<TOwner, View> setControl, Dictionary<string, Action<TControl, TOwner>> mapper, BindableProperty templateProperty = null, BindableProperty contentProperty = null, BindableProperty showProperty = null, Action<TControl> initDefaultControl = null) 
            : base(owner, setControl, mapper, templateProperty, showProperty, initDefaultControl) {
            ContentProperty = contentProperty;
        }
        public object Content {
            get {
                // The owner's bindable property wins only when it is explicitly set on the owner.
                // Otherwise the locally assigned value is returned.
                if (ContentProperty == null || !Owner.IsSet(ContentProperty))
                    return content;
                return Owner.GetValue(ContentProperty);
            }
            set {
                // The comparison is by reference, so assigning the same object again triggers
                // nothing.
                if(content == value)
                    return;
                content = value;
                OnContentChanged();
            }
        }
        BindableProperty ContentProperty { get; }
        object CurrentContent { get; set; }

        public override void UpdateProperty(string propertyName) {
            base.UpdateProperty(propertyName);
            if(ContentProperty != null && propertyName == ContentProperty.PropertyName) {
                OnContentChanged();
            }
        }
        protected override void RecreateControlCore() {
            CurrentTemplate = Template;
            CurrentContent = Content;
            // Both fields are cleared first. With no template and null content, both stay null,
            // and the base RecreateControl hands null to the owner.
            TemplatedControl = null;
            DefaultControl = null;
            if(Template != null) {
                var tpl = GetActualTemplate();
                TemplatedControl = tpl.CreateContent() as View;
                CurrentTemplate = tpl;
                UpdateBindingContextForTemplatedControl();
                return;
            }
            var content = Content as View;
            if(content != null) {
                TemplatedControl = content;
                UpdateBindingContextForTemplatedControl();
                return;
            }
            if(Content != null) {
                DefaultControl = new TControl();
                InitHandler?.Invoke(DefaultControl);
                DefaultControl.BindingContext = Content;
                UpdateAll();
            }
        }
        protected override DataTemplate GetActualTemplate() {
            var selector = Template as DataTemplateSelector;
            if(selector != null) {
                // The selector receives the content itself when it is data. For example, string
                // content "Name" is passed as the item, while a View or null content falls back to
                // the owner's binding context.
                object item = Content == null || Content is View ? Owner.BindingContext : Content;
                return selector.SelectTemplate(item, Owner);
            }
            return Template;
        }       
        protected override bool ShouldRecreateControl() {
            if(base.ShouldRecreateControl())
                return true;
            // A content change forces a rebuild only when there is no current template or the
            // current template came from a selector. A fixed DataTemplate does not depend on
            // content, so it is kept.
            if(CurrentContent != Content) {
                var curTpl = CurrentTemplate;
                return !(curTpl != null && !(curTpl is DataTemplateSelector));
            }
            return false;
        }
        protected override bool ShouldUseDefaultControl() {
            var content = Content;
            // A default control is used only for non-null content that is not a View and only when
            // no template is set.
            return !(content is View) && content != null && Template == null;
        }
        protected override void UpdateBindingContextForTemplatedControl() {
            if(TemplatedControl == null)
                return;
            // Null content, or content that is the templated control itself, takes the owner's
            // context. Any other content object becomes the context.
            TemplatedControl.BindingContext = Content == null || Content == TemplatedControl ? Owner.BindingContext : Content;
        }
        void OnContentChanged() {
            RecreateControl();
            // For data content, this rebinds even when RecreateControl kept the control. For
            // example, with a fixed template, switching content from one object to another changes
            // only the binding context.
            if(!(Content is View)) {
                UpdateBindingContextForTemplatedControl();
                if(DefaultControl != null)
                    DefaultControl.BindingContext = Content;
            }
        }
    }
}
