/*
 * Fills the owner's child slot from a DataTemplate and falls back to a default control when no
 * template is set. The template comes from the owner's bindable property when set, or else from a
 * local field. An optional show property can hide the child by handing null to SetControlHandler.
 * A template or show change clears both controls and calls UpdateAll, which rebuilds through
 * RecreateControl. Binding-context changes rerun RecreateControl, because a selector may pick a
 * different template for the new context.
 */
using Microsoft.Maui.Controls;
using System;
using System.Collections.Generic;

namespace DevExpress.Maui.Editors.Internal {
    public abstract class FormItemBaseTemplatedConnector<TControl, TOwner> : FormItemConnector<TControl, TOwner>
        where TControl : View, new()
        where TOwner : View {
        DataTemplate template;
        protected FormItemBaseTemplatedConnector(TOwner owner, Action<TOwner, View> setControl, Dictionary<string, Action<TControl, TOwner>> mapper, BindableProperty templateProperty, BindableProperty showProperty = null, Action<TControl> initDefaultControl = null)
            : base(owner, setControl, mapper, initDefaultControl) {
            TemplateProperty = templateProperty;
            ShowProperty = showProperty;
        }
        protected BindableProperty TemplateProperty { get; }
        protected View TemplatedControl { get; set; }
        protected DataTemplate CurrentTemplate { get; set; }
        public DataTemplate Template {
            get {
                if(TemplateProperty == null || !Owner.IsSet(TemplateProperty))
                    return template;
                return (DataTemplate)Owner.GetValue(TemplateProperty);
            }
            set {
                if(template == value)
                    return;
                template = value;
                UpdateTemplate();
            }
        }
        BindableProperty ShowProperty { get; }
        /// <summary>
        /// With no ShowProperty, the child is always shown. Otherwise the owner's value is cast to
        /// bool.
        /// </summary>
        bool Show => ShowProperty == null || (bool)Owner.GetValue(ShowProperty);
        public override void UpdateProperty(string propertyName) {
            // The show property name is recognised only when a TemplateProperty exists. Otherwise
            // it falls through to the base mapper lookup.
            if(TemplateProperty != null) {
                if(propertyName == TemplateProperty.PropertyName) {
                    UpdateTemplate();
                    // Returning here skips the mapper entry. When a rebuild happens, UpdateAll
                    // reapplies every mapper entry.
                    return;
                }
                if(ShowProperty != null && propertyName == ShowProperty.PropertyName) {
                    UpdateTemplate();
                    return;
                }
            }
            base.UpdateProperty(propertyName);
        }

        public override void OnBindingContextChanged() {
            base.OnBindingContextChanged();
            RecreateControl();
            // The rebind runs after RecreateControl, so a control that was kept rather than
            // rebuilt still gets the new context.
            UpdateBindingContextForTemplatedControl();
        }
        protected virtual void UpdateBindingContextForTemplatedControl() {
            if(TemplatedControl != null) {
                TemplatedControl.BindingContext = Owner.BindingContext;
            }
        }
        public override void RecreateControl() {
            if(!ShouldRecreateControl())
                return;
            // When hidden, the owner receives null, but the existing control fields are left as
            // they are.
            if(!Show) {
                SetControlHandler(Owner, null);
                return;
            }
            RecreateControlCore();
            // A templated control takes precedence over the default control. If both are null, the
            // owner gets null.
            SetControlHandler(Owner, TemplatedControl ?? DefaultControl);
        }

        protected virtual void RecreateControlCore() {
            CurrentTemplate = Template;
            if(Template != null) {
                var tpl = CurrentTemplate;
                var selector = Template as DataTemplateSelector;
                if(selector != null) {
                    // CurrentTemplate stores the template the selector chose, not the selector, so
                    // ShouldRecreateControl can compare it with GetActualTemplate.
                    tpl = selector.SelectTemplate(Owner.BindingContext, Owner);
                    CurrentTemplate = tpl;
                }
                // Template content that is not a View leaves TemplatedControl null.
                TemplatedControl = tpl.CreateContent() as View;
                UpdateBindingContextForTemplatedControl();
                return;
            }
            DefaultControl = new TControl();
            InitHandler?.Invoke(DefaultControl);
        }

        protected override bool ShouldRecreateControl() {
            // The checks run in order: hiding while a control exists, a missing default control,
            // then a changed template. For example, if a selector returns template A for item X
            // and B for item Y, changing the context from X to Y gives B, which differs from A, so
            // a rebuild follows.
            if(!Show && (TemplatedControl != null || DefaultControl != null))
                return true;
            if(ShouldUseDefaultControl() && DefaultControl == null)
                return true;
            
            // This calls the selector again on every check, so the result follows the current
            // binding context.
            var actual = GetActualTemplate();
            if(CurrentTemplate != actual)
                return true;
            return false;
        }
        protected virtual DataTemplate GetActualTemplate() {
            var selector = Template as DataTemplateSelector;
            if(selector != null) {
                return selector.SelectTemplate(Owner.BindingContext, Owner);
            }
            return Template;
        }
        protected override bool ShouldUseDefaultControl() {
            return Template == null;
        }
        void UpdateTemplate() {
            if(!ShouldRecreateControl())
                return;
            // Both fields are cleared so the rebuild in UpdateAll does not reuse the old control.
            TemplatedControl = null;
            DefaultControl = null;
            UpdateAll();
        }
    }
}
