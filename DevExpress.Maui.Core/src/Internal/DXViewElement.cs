/*
 * Visual base element that runs one-time construction hooks through EnsureCtor and lets callers
 * register callbacks per property name that run after the base change notification. OnBeforeCtor
 * and OnAfterCtor are empty here, so derived classes supply the setup.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Microsoft.Maui.Controls;

namespace DevExpress.Maui.Core.Internal {
    public abstract class DXViewElement : View {
        bool isCtorInitialized;
        Dictionary<string, List<Action>> handlers;
        public DXViewElement() {
            EnsureCtor();
        }
        protected void EnsureCtor() {
            if(isCtorInitialized) return;
            // The flag is set before the hooks, so a nested EnsureCtor call made from them returns
            // at once.
            isCtorInitialized = true;
            OnBeforeCtor();
            OnAfterCtor();
        }
        protected virtual void OnBeforeCtor() {
        }
        protected virtual void OnAfterCtor() {
        }
        protected internal void RegisterPropertyChanged(string propertyName, Action onPropertyChanged) {
            if(handlers == null)
                handlers = new Dictionary<string, List<Action>>();
            // Registering the same name again appends to its list, and all callbacks run in order.
            handlers.GetOrAdd(propertyName, () => new List<Action>()).Add(onPropertyChanged);
        }
        protected override void OnPropertyChanged([CallerMemberName]string propertyName = null) {
            base.OnPropertyChanged(propertyName);
            List<Action> actions;
            if(handlers?.TryGetValue(propertyName, out actions) == true)
                actions.ForEach(x => x());
        }
    }
}
