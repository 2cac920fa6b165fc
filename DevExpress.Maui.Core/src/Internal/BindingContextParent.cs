/*
 * Tracks child bindable objects and gives each of them this object's BindingContext through
 * MauiReflection.BindableObject.SetInheritedBindingContext. ChildChanged swaps one tracked child
 * for another, and OnBindingContextChanged pushes a new context to every tracked child.
 */
using System.Collections.Generic;
using Microsoft.Maui.Controls;

namespace DevExpress.Maui.Core.Internal {
    public class BindingContextParent : BindableObject, IBindingContextParent {
        readonly List<BindableObject> childElements = new List<BindableObject>();
        public void ChildChanged(BindableObject oldObj, BindableObject newObj) {
            if(oldObj != null) {
                // The detached child's context is cleared so it no longer keeps the old parent's
                // data.
                oldObj.BindingContext = null;
                childElements.Remove(oldObj);
            }
            if(newObj != null) {
                childElements.Add(newObj);
                MauiReflection.BindableObject.SetInheritedBindingContext(newObj, BindingContext);
            }
        }
        protected override void OnBindingContextChanged() {
            // This runs before the base call, so children get the new context before the base
            // handling of the change.
            foreach(var item in childElements) {
                MauiReflection.BindableObject.SetInheritedBindingContext(item, BindingContext);
            }
            base.OnBindingContextChanged();
        }
    }
}
