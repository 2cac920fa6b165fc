/*
 * Lazily creates a single default control of TDefaultControl for the owner, runs the optional init
 * action on it, and hands it over through SetControlHandler. A mapper from property names to
 * actions copies the owner's state onto that control. UpdateProperty applies the entry for one
 * changed name, while UpdateAll applies every entry. Subclasses change when a control is built
 * through ShouldUseDefaultControl and ShouldRecreateControl.
 */
using Microsoft.Maui.Controls;
using System;
using System.Collections.Generic;

namespace DevExpress.Maui.Editors.Internal {
    public class FormItemConnector<TDefaultControl, TOwner> : IFormItemConnector
        where TDefaultControl : View, new()
        where TOwner : View {
        public FormItemConnector(TOwner owner, Action<TOwner, View> setControl, Dictionary<string, Action<TDefaultControl, TOwner>> mapper, Action<TDefaultControl> init = null) {
            Owner = owner;
            Mapper = mapper;
            SetControlHandler = setControl;
            InitHandler = init;
        }
        protected Dictionary<string, Action<TDefaultControl, TOwner>> Mapper { get; set; }
        protected TOwner Owner { get; }
        protected TDefaultControl DefaultControl { get; set; }
        protected Action<TOwner, View> SetControlHandler { get; }
        protected Action<TDefaultControl> InitHandler { get; }
        public virtual void UpdateProperty(string propertyName) {
            // This makes sure the control exists first, so the first notification creates it.
            // Names that are not in the mapper are ignored.
            EnsureDefaultControl();
            if(DefaultControl == null || Mapper == null)
                return;
            if(Mapper.TryGetValue(propertyName, out var value)) {
                value(DefaultControl, Owner);
            }
        }
        public virtual void UpdateAll() {
            RecreateControl();
            // With no control, as when a subclass shows a template instead, or with no mapper,
            // nothing is copied.
            if(DefaultControl == null || Mapper == null)
                return;
            foreach(var item in Mapper)
                item.Value(DefaultControl, Owner);
        }
        public virtual void RecreateControl() {
            if(!ShouldRecreateControl())
                return;
            // In the base rules this runs only while DefaultControl is null, so the control is
            // created once and then reused.
            DefaultControl = new TDefaultControl();
            InitHandler?.Invoke(DefaultControl);
            SetControlHandler(Owner, DefaultControl);
        }
        public virtual void OnBindingContextChanged() {
            UpdateDefaultControlBindingContextChanged();
        }
        protected virtual void UpdateDefaultControlBindingContextChanged() {
            // The owner's context is pushed only to a control that already exists.
            if(DefaultControl != null)
                DefaultControl.BindingContext = Owner.BindingContext;
        }
        protected virtual bool ShouldRecreateControl() {
            return ShouldUseDefaultControl() && DefaultControl == null;
        }
        protected virtual bool ShouldUseDefaultControl() => true;

        protected void EnsureDefaultControl() {
            RecreateControl();
        }
    }
}
