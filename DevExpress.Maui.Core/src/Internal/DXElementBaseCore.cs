/*
 * Gives a non-visual MAUI element a loaded state that follows its parent View. When the parent
 * changes, it moves its Loaded/Unloaded subscriptions from the old parent View to the new one and
 * takes the new parent's current state. Each change of IsLoaded runs OnLoaded or OnUnloaded,
 * raises the matching event and pushes the same value to logical children of this type.
 * Descendants added later take the current state, and removed ones are set unloaded. Construction
 * setup runs once through EnsureCtor, and callbacks registered per property name run after
 * OnPropertyChanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Microsoft.Maui.Controls;

namespace DevExpress.Maui.Core.Internal {
    public abstract class DXElementBaseCore : Element {
        bool isLoaded;
        DXChildrenConnector childrenConnector;
        /// <summary>
        /// Set on the first EnsureCtor call, so later calls, including those made through
        /// ChildrenConnector, do nothing.
        /// </summary>
        bool isCtorInitialized;
        /// <summary>
        /// Callback lists keyed by property name, created on the first RegisterPropertyChanged;
        /// while null, OnPropertyChanged runs no callbacks.
        /// </summary>
        Dictionary<string, List<Action>> handlers;
        protected event EventHandler Loaded;
        protected event EventHandler Unloaded;
        internal void RaiseLoaded() {
            Loaded?.Invoke(this, EventArgs.Empty);
        }
        internal void RaiseUnloaded() {
            Unloaded?.Invoke(this, EventArgs.Empty);
        }
        protected bool IsLoaded {
            get { return isLoaded; }
            // OnIsLoadedChanged is passed as the change callback, so assigning this property
            // drives the load and unload notifications and the push to children.
            private set { SetPropertyHelper.Set(ref isLoaded, value, OnIsLoadedChanged); }
        }
        protected internal DXObservableCollection<Element> LogicalChildrenCore { get { return ChildrenConnector.LogicalChildren; } }
        protected internal object Tag {
            get { return ViewHelper.GetTag(this); }
            set { ViewHelper.SetTag(this, value); }
        }
        /// <summary>
        /// Calls EnsureCtor first, so the connector has been created by OnBeforeCtor whenever this
        /// is read through the base setup.
        /// </summary>
        DXChildrenConnector ChildrenConnector { get { EnsureCtor(); return childrenConnector; } }
        public DXElementBaseCore() {
            EnsureCtor();
        }
        protected void EnsureCtor() {
            if(isCtorInitialized) return;
            // The flag is set before the hooks run, so a hook that reads ChildrenConnector does
            // not start the setup a second time.
            isCtorInitialized = true;
            // OnBeforeCtor runs before OnAfterCtor, so overrides of OnAfterCtor can rely on the
            // connector and descendant handlers being in place.
            OnBeforeCtor();
            OnAfterCtor();
        }
        protected virtual void OnBeforeCtor() {
            if(childrenConnector == null)
                childrenConnector = new DXChildrenConnector(this, OnChildAddedCore, OnChildRemovedCore, false);
            DescendantAdded += OnDescendantAdded;
            DescendantRemoved += OnDescendantRemoved;
        }
        protected virtual void OnAfterCtor() {
        }
        protected virtual void OnLoaded() {
        }
        protected virtual void OnUnloaded() {
        }
        protected virtual void OnChildAddedCore(Element child, int index, bool isVisibleChild) {
        }
        protected virtual void OnChildRemovedCore(Element child, int index, bool isVisibleChild) {
        }
        protected internal void RegisterPropertyChanged(string propertyName, Action onPropertyChanged) {
            if(handlers == null)
                handlers = new Dictionary<string, List<Action>>();
            // Registering under the same name again appends to the list, and every registered
            // callback runs in registration order.
            handlers.GetOrAdd(propertyName, () => new List<Action>()).Add(onPropertyChanged);
        }
        protected override void OnPropertyChanged([CallerMemberName]string propertyName = null) {
            base.OnPropertyChanged(propertyName);
            List<Action> actions;
            // Callbacks run after the base call has raised PropertyChanged, so ordinary
            // subscribers see the change first.
            if(handlers?.TryGetValue(propertyName, out actions) == true)
                actions.ForEach(x => x());
        }
        protected override void OnParentChanging(ParentChangingEventArgs args) {
            base.OnParentChanging(args);
            // Only View parents are tracked; under any other parent, the element gets no Loaded or
            // Unloaded updates from that parent.
            if(args.OldParent is View oldView)
                DXViewBaseCore.UnsubscribeLoadedUnloaded(oldView, OnParentLoaded, OnParentUnloaded);
            if(args.NewParent is View newView)
                DXViewBaseCore.SubscribeLoadedUnloaded(newView, OnParentLoaded, OnParentUnloaded);
        }
        protected override void OnParentChanged() {
            base.OnParentChanged();
            // With no parent, the element always counts as unloaded.
            if(Parent == null) {
                IsLoaded = false;
                return;
            }
            // Under a parent that is not a View, IsLoaded keeps its previous value.
            if(Parent is View view)
                IsLoaded = DXViewBaseCore.GetIsLoaded(view);
        }
        void OnIsLoadedChanged() {
            if(IsLoaded) {
                OnLoaded();
                RaiseLoaded();
            }
            else {
                OnUnloaded();
                RaiseUnloaded();
            }
            // Children get the same value, so a subtree of these elements loads and unloads
            // together with this one.
            foreach(var child in LogicalChildrenCore.OfType<DXElementBaseCore>())
                child.IsLoaded = IsLoaded;
        }
        void OnParentLoaded(object sender, EventArgs e) {
            IsLoaded = true;
        }
        void OnParentUnloaded(object sender, EventArgs e) {
            IsLoaded = false;
        }
        void OnDescendantAdded(object sender, ElementEventArgs e) {
            // A new descendant takes this element's current state; for example, one added under a
            // loaded element becomes loaded at once.
            if(e.Element is DXElementBaseCore dxElement)
                dxElement.IsLoaded = IsLoaded;
        }
        void OnDescendantRemoved(object sender, ElementEventArgs e) {
            if(e.Element is DXElementBaseCore dxElement)
                dxElement.IsLoaded = false;
        }
    }
}
