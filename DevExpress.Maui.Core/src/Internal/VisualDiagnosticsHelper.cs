/*
 * Keeps MAUI's VisualDiagnostics informed as an owner element gains and loses children, and
 * records single children in a list for GetVisualChildren. Single children go through
 * OnChildChanged, which sets or clears Parent and records the child. Collection children are
 * reported from CollectionChanged and Clearing events, and only while a debugger is attached or
 * IsInTest is set. Every notification passes through VisualDiagnosticsHelper, which uses a
 * test-injected IVisualDiagnostics when one is set and VisualDiagnostics otherwise.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Diagnostics;
using Microsoft.Maui;
using Microsoft.Maui.Controls;

namespace DevExpress.Maui.Core.Internal {
    public class HotReloadHelper {
        public interface IVisualDiagnostics {
            void OnChildAdded(IVisualTreeElement parent, IVisualTreeElement child);
            void OnChildRemoved(IVisualTreeElement parent, IVisualTreeElement child, int oldLogicalIndex);
        }

        // Please use this class to get benefits of Hot Reload updates
        public class VisualDiagnosticsHelper {
            /// <summary>
            /// Null in normal use; once TestSetService sets it, all notifications go to it instead
            /// of VisualDiagnostics.
            /// </summary>
            static IVisualDiagnostics service;
            internal static bool IsInTest { get; set; }
            internal static void TestSetService(IVisualDiagnostics value) {
                service = value;
            }
            internal static void TestClearService() {
                service = null;
            }
            public static void OnChildAdded(IVisualTreeElement parent, IVisualTreeElement child) {
                if (service == null)
                    VisualDiagnostics.OnChildAdded(parent, child);
                else
                    service.OnChildAdded(parent, child);
            }
            public static void OnChildRemoved(IVisualTreeElement parent, IVisualTreeElement child, int oldLogicalIndex) {
                if (service == null)
                    VisualDiagnostics.OnChildRemoved(parent, child, oldLogicalIndex);
                else
                    service.OnChildRemoved(parent, child, oldLogicalIndex);
            }
        }

        readonly Element owner;
        /// <summary>
        /// Only children passed to OnChildChanged are stored here; collection children are reported
        /// but not stored.
        /// </summary>
        List<IVisualTreeElement> children = new List<IVisualTreeElement>(1);

        public HotReloadHelper(Element owner) {
            this.owner = owner;
        }

        void AddChild(View child, bool setParent = true) {
            if(setParent)
                child.Parent = owner;
            children.Add(child);
            VisualDiagnosticsHelper.OnChildAdded(owner, child);
        }
        void RemoveChild(View child, bool clearParent = true) {
            children.Remove(child);
            if(clearParent)
                child.Parent = null;
            // Every removal through this path reports logical index 0.
            VisualDiagnosticsHelper.OnChildRemoved(owner, child, 0);
        }
        /// <summary>
        /// Reports each item still in the list with its current index. A Reset CollectionChanged
        /// event carries no OldItems, so removals caused by clearing are reported from here.
        /// </summary>
        void OnChildrenClearing<TItem>(object sender, EventArgs e) where TItem : IVisualTreeElement {
            IList<TItem> list = (IList<TItem>)sender;
            for(int i = 0; i < list.Count; i++)
                VisualDiagnosticsHelper.OnChildRemoved(owner, list[i], i);
        }
        /// <summary>
        /// Either argument may be null: a null old child means only an add, and a null new child
        /// means only a removal.
        /// </summary>
        public void OnChildChanged(View oldChild, View newChild) {
            if(oldChild != null)
                RemoveChild(oldChild);
            if(newChild != null)
                AddChild(newChild);
        }
        public IReadOnlyList<IVisualTreeElement> GetVisualChildren() {
            return children;
        }

        public void OnChildrenCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) {
            if(!Debugger.IsAttached && !VisualDiagnosticsHelper.IsInTest)
                return;
            // Old items are reported with indexes counted from OldStartingIndex; new items are
            // reported without indexes.
            if(e.OldItems != null)
                for(int i = 0; i < e.OldItems.Count; i++)
                    VisualDiagnosticsHelper.OnChildRemoved(owner, (IVisualTreeElement)e.OldItems[i], e.OldStartingIndex + i);
            if(e.NewItems != null)
                foreach(IVisualTreeElement item in e.NewItems)
                    VisualDiagnosticsHelper.OnChildAdded(owner, item);
        }

        /// <summary>
        /// Only DXObservableCollection and ObservableCollectionCore expose Clearing, so other
        /// collections get no clear notifications, and without a debugger or the test flag nothing
        /// is subscribed.
        /// </summary>
        public void SubscribeChildren<TItem>(ObservableCollection<TItem> children) where TItem : IVisualTreeElement {
            if(!Debugger.IsAttached && !VisualDiagnosticsHelper.IsInTest)
                return;
            if(children is DXObservableCollection<TItem> newColl) newColl.Clearing += OnChildrenClearing<TItem>;
            else if(children is ObservableCollectionCore<TItem> oldColl) oldColl.Clearing += OnChildrenClearing<TItem>;
        }
        public void UnsubscribeChildren<TItem>(ObservableCollection<TItem> children) where TItem : IVisualTreeElement {
            if(children is DXObservableCollection<TItem> newColl) newColl.Clearing -= OnChildrenClearing<TItem>;
            else if(children is ObservableCollectionCore<TItem> oldColl) oldColl.Clearing -= OnChildrenClearing<TItem>;
        }
    }
}
