/*
 * Keeps collections in step by replaying CollectionChanged notifications from a source onto a
 * target through a converter. Each Bind method can first rebuild the target from the source, then
 * creates a binder whose Dispose detaches it; the returned IDisposable is the only handle for
 * stopping synchronization. A one-way binder subscribes to the source when it implements
 * INotifyCollectionChanged and hands each event to a SyncDelegate. In the public overloads that
 * delegate is Synchronizer.Sync, which applies the same Add, Remove, Move or Replace to the target
 * by index. A two-way binder pairs two one-way binders that share two CollectionLocker flags, so a
 * change written to one side is not echoed back to the other.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using DevExpress.Data.Utils;

namespace DevExpress.Maui.Core.Internal {
    public static class CollectionBinder {
        /// <summary>
        /// Receives the collection that raised the event, the collection to update and the event
        /// arguments; binders pass their unwrapped source and target here, not the event sender.
        /// </summary>
        public delegate void SyncDelegate(object from, object to, NotifyCollectionChangedEventArgs e);

        /// <summary>
        /// Accepts any sync delegate; a source that does not implement INotifyCollectionChanged
        /// yields a binder that never fires.
        /// </summary>
        public static IDisposable BindOneWayCore(object source, object target, SyncDelegate fromSourceToTarget, bool weakSource, bool weakTarget) {
            return new CollectionBinderOneWay(source, target, fromSourceToTarget, weakSource, weakTarget);
        }

        public static IDisposable BindTwoWayCore(object source, object target, SyncDelegate fromSourceToTarget, SyncDelegate fromTargetToSource, bool weakSource, bool weakTarget) {
            return new CollectionBinderTwoWay(source, target, fromSourceToTarget, fromTargetToSource, weakSource, weakTarget);
        }

        /// <summary>
        /// Incremental updates reuse the source's indices on the target, so the target must mirror
        /// the source position for position; with resetTarget false the caller must guarantee that
        /// already. These overloads always hold the target strongly.
        /// </summary>
        public static IDisposable BindOneWay(IEnumerable source, IList target, Func<object, object> convert, bool resetTarget = true, bool weakSource = false) {
            if(resetTarget)
                Synchronizer.Reset(source, target, convert);
            return BindOneWayCore(source, target, (@from, to, e) => Synchronizer.Sync((IEnumerable)@from, (IList)to, convert, e), weakSource, false);
        }

        public static IDisposable BindOneWay<TTarget>(IEnumerable source, IList<TTarget> target, Func<object, TTarget> convert, bool resetTarget = true, bool weakSource = false) {
            if(resetTarget)
                Synchronizer.Reset(source, target, convert);
            return BindOneWayCore(source, target, (@from, to, e) => Synchronizer.Sync((IEnumerable)@from, (IList<TTarget>)to, convert, e), weakSource, false);
        }

        public static IDisposable BindOneWay<TSource, TTarget>(IEnumerable<TSource> source, IList<TTarget> target, Func<TSource, TTarget> convert, bool resetTarget = true, bool weakSource = false) {
            if(resetTarget)
                Synchronizer.Reset(source, target, convert);
            return BindOneWayCore(source, target, (@from, to, e) => Synchronizer.Sync((IEnumerable<TSource>)@from, (IList<TTarget>)to, convert, e), weakSource, false);
        }

        /// <summary>
        /// Only the source-to-target direction is reset at bind time; afterwards changes on either
        /// list are replayed onto the other, with convertBack used for the target-to-source
        /// direction.
        /// </summary>
        public static IDisposable BindTwoWay(IList source, IList target, Func<object, object> convert, Func<object, object> convertBack, bool resetTarget = true, bool weakSource = false) {
            if(resetTarget)
                Synchronizer.Reset(source, target, convert);
            return BindTwoWayCore(source, target, (@from, to, e) => Synchronizer.Sync((IList)@from, (IList)to, convert, e), (@from, to, e) => Synchronizer.Sync((IList)@from, (IList)to, convertBack, e), weakSource, false);
        }

        public static IDisposable BindTwoWay<TTarget>(IList source, IList<TTarget> target, Func<object, TTarget> convert, Func<TTarget, object> convertBack, bool resetTarget = true, bool weakSource = false) {
            if(resetTarget)
                Synchronizer.Reset(source, target, convert);
            // convertBack is wrapped in a lambda taking object because this direction writes into
            // a non-generic IList, which selects the object-based Sync overload.
            return BindTwoWayCore(source, target, (@from, to, e) => Synchronizer.Sync((IList)@from, (IList<TTarget>)to, convert, e), (@from, to, e) => Synchronizer.Sync((IList<TTarget>)@from, (IList)to, x => convertBack((TTarget)x), e), weakSource, false);
        }

        public static IDisposable BindTwoWay<TSource, TTarget>(IList<TSource> source, IList<TTarget> target, Func<TSource, TTarget> convert, Func<TTarget, TSource> convertBack, bool resetTarget = true, bool weakSource = false) {
            if(resetTarget)
                Synchronizer.Reset(source, target, convert);
            return BindTwoWayCore(source, target, (@from, to, e) => Synchronizer.Sync((IList<TSource>)@from, (IList<TTarget>)to, convert, e), (@from, to, e) => Synchronizer.Sync((IList<TTarget>)@from, (IList<TSource>)to, convertBack, e), weakSource, false);
        }

        /// <summary>
        /// Stateless helpers that apply one collection change to a target list; Reset rebuilds the
        /// target and Sync chooses between a rebuild and a single incremental edit.
        /// </summary>
        public class Synchronizer {
            /// <summary>
            /// Clears the target before refilling, so the result is the converted source in
            /// enumeration order; an empty source leaves the target empty.
            /// </summary>
            public static void Reset(IEnumerable source, IList target, Func<object, object> convert) {
                target.Clear();
                foreach(var item in source)
                    target.Add(convert(item));
            }

            public static void Reset<TSource, TTarget>(IEnumerable source, IList<TTarget> target, Func<TSource, TTarget> convert) {
                target.Clear();
                // The foreach casts each element to TSource, so an element of another type throws
                // InvalidCastException partway through, after the target has already been cleared.
                foreach(TSource item in source)
                    target.Add(convert(item));
            }

            public static void Sync(IEnumerable source, IList target, Func<object, object> convert, NotifyCollectionChangedEventArgs e) {
                // Reset, and any action not listed, rebuilds the whole target from the current
                // source instead of patching it; NewItems and OldItems are not consulted in that
                // case.
                switch(e.Action) {
                    case NotifyCollectionChangedAction.Add:
                        Add(target, convert, e);
                        break;
                    case NotifyCollectionChangedAction.Remove:
                        Remove(target, e);
                        break;
                    case NotifyCollectionChangedAction.Move:
                        Move(target, e);
                        break;
                    case NotifyCollectionChangedAction.Replace:
                        Replace(target, convert, e);
                        break;
                    default:
                        Reset(source, target, convert);
                        break;
                }
            }

            /// <summary>
            /// Same dispatch as the object-based overload, with items passed through TSource and
            /// TTarget.
            /// </summary>
            public static void Sync<TSource, TTarget>(IEnumerable source, IList<TTarget> target, Func<TSource, TTarget> convert, NotifyCollectionChangedEventArgs e) {
                switch(e.Action) {
                    case NotifyCollectionChangedAction.Add:
                        Add(target, convert, e);
                        break;
                    case NotifyCollectionChangedAction.Remove:
                        Remove(target, e);
                        break;
                    case NotifyCollectionChangedAction.Move:
                        Move(target, e);
                        break;
                    case NotifyCollectionChangedAction.Replace:
                        Replace(target, convert, e);
                        break;
                    default:
                        Reset(source, target, convert);
                        break;
                }
            }

            static void Add(IList target, Func<object, object> convert, NotifyCollectionChangedEventArgs e) {
                // Inserts the converted items one after another from NewStartingIndex, preserving
                // their order: start 2 with items x and y puts x at 2 and y at 3.
                int index = e.NewStartingIndex;
                foreach(var newItem in e.NewItems) {
                    target.Insert(index, convert(newItem));
                    index++;
                }
            }

            static void Add<TSource, TTarget>(IList<TTarget> target, Func<TSource, TTarget> convert, NotifyCollectionChangedEventArgs e) {
                int index = e.NewStartingIndex;
                foreach(TSource newItem in e.NewItems) {
                    target.Insert(index, convert(newItem));
                    index++;
                }
            }

            static void Remove(IList target, NotifyCollectionChangedEventArgs e) {
                // Removes the old range from its last index backwards, so each removal leaves the
                // indices still to be removed unshifted; start 3 with two items removes index 4,
                // then 3. Only the count and start are used, not the removed items themselves.
                int index = e.OldStartingIndex + e.OldItems.Count - 1;
                int count = e.OldItems.Count;
                while(--count >= 0) {
                    target.RemoveAt(index);
                    index--;
                }
            }

            static void Remove<TTarget>(IList<TTarget> target, NotifyCollectionChangedEventArgs e) {
                int index = e.OldStartingIndex + e.OldItems.Count - 1;
                int count = e.OldItems.Count;
                while(--count >= 0) {
                    target.RemoveAt(index);
                    index--;
                }
            }

            static void Move(IList target, NotifyCollectionChangedEventArgs e) {
                // Only the element at OldStartingIndex moves, and the instance already in the
                // target is reused rather than reconverted. Example: [a,b,c,d,e] with old 1 and
                // new 3 removes b to give [a,c,d,e], then inserts at 3 to give [a,c,d,b,e].
                var item = target[e.OldStartingIndex];
                target.RemoveAt(e.OldStartingIndex);
                target.Insert(e.NewStartingIndex, item);
            }

            static void Move<TTarget>(IList<TTarget> target, NotifyCollectionChangedEventArgs e) {
                // An ObservableCollection target uses its own Move, so it raises one Move
                // notification instead of a Remove followed by an Add; the resulting order matches
                // the fallback.
                if(target is ObservableCollection<TTarget> observableCollection)
                    observableCollection.Move(e.OldStartingIndex, e.NewStartingIndex);
                else {
                    var item = target[e.OldStartingIndex];
                    target.RemoveAt(e.OldStartingIndex);
                    target.Insert(e.NewStartingIndex, item);
                }
            }

            static void Replace(IList target, Func<object, object> convert, NotifyCollectionChangedEventArgs e) {
                // Writes only the first new item, converted, at NewStartingIndex; the old item is
                // not consulted.
                target[e.NewStartingIndex] = convert(e.NewItems[0]);
            }

            static void Replace<TSource, TTarget>(IList<TTarget> target, Func<TSource, TTarget> convert, NotifyCollectionChangedEventArgs e) {
                target[e.NewStartingIndex] = convert((TSource)e.NewItems[0]);
            }
        }

        /// <summary>
        /// Reentrancy flag for one side of a binding: while an action runs under DoLockedAction,
        /// DoIfNotLocked on the same instance skips its action.
        /// </summary>
        class CollectionLocker {
            bool locked;
            
            public void DoIfNotLocked(Action action) {
                if(locked == true)
                    return;
                action();
            }

            public void DoLockedAction(Action action) {
                // The finally clears the flag even when the action throws, so a failed sync does
                // not leave this side muted.
                locked = true;
                try {
                    action();
                } finally {
                    locked = false;
                }
            }

            /// <summary>
            /// Runs the action only if possibleLocked is clear, and keeps this instance locked
            /// while it runs. In a two-way binding the A-to-B binder locks B's flag while writing
            /// to B. B's change event then reaches the B-to-A binder, which checks B's flag, finds
            /// it set and does nothing.
            /// </summary>
            public void DoLockedActionIfNotLocked(CollectionLocker possibleLocked, Action action) {
                possibleLocked.DoIfNotLocked(() => DoLockedAction(action));
            }
        }

        /// <summary>
        /// Listens to one collection and replays its changes onto another through the sync
        /// delegate; also serves as each direction of a two-way binding.
        /// </summary>
        class CollectionBinderOneWay : IDisposable {
            readonly object source;
            readonly object target;
            readonly bool weakSource;
            readonly bool weakTarget;
            readonly SyncDelegate sync;
            /// <summary>
            /// The source locker is checked before syncing and the target locker is held during
            /// syncing. A standalone one-way binder gets fresh lockers that nothing else sets, so
            /// it always syncs.
            /// </summary>
            readonly CollectionLocker doNotProcessSourceCollectionChanged;
            readonly CollectionLocker doNotProcessTargetCollectionChanged;
            /// <summary>
            /// Kept so Unsubscribe can detach the exact delegate registered for a weak source.
            /// </summary>
            WeakEventHandler<CollectionBinderOneWay, NotifyCollectionChangedEventArgs, NotifyCollectionChangedEventHandler> sourceHandler;

            public CollectionBinderOneWay(object source, object target, SyncDelegate sync, bool weakSource, bool weakTarget)
                : this(source, target, sync, weakSource, weakTarget, new CollectionLocker(), new CollectionLocker()) {
            }
            public CollectionBinderOneWay(object source, object target, SyncDelegate sync, bool weakSource, bool weakTarget, CollectionLocker doNotProcessSourceCollectionChanged, CollectionLocker doNotProcessTargetCollectionChanged) {
                // With a weak flag the collection is stored inside a WeakReference and unwrapped
                // on each use; the constructor subscribes immediately, so the binder is live as
                // soon as it exists.
                this.source = weakSource ? new WeakReference(source) : source;
                this.target = weakTarget ? new WeakReference(target) : target;
                this.sync = sync;
                this.weakSource = weakSource;
                this.weakTarget = weakTarget;
                this.doNotProcessSourceCollectionChanged = doNotProcessSourceCollectionChanged;
                this.doNotProcessTargetCollectionChanged = doNotProcessTargetCollectionChanged;
                Subscribe();
            }

            public void Dispose() {
                Unsubscribe();
            }

            object GetSource() {
                if(weakSource == false || ((WeakReference)source).IsAlive == false)
                    return source;
                return ((WeakReference)source).Target;
            }
            /// <summary>
            /// Returns null once a weakly held target has been collected, which
            /// OnSourceCollectionChanged treats as the end of the binding.
            /// </summary>
            object GetTarget() {
                if(weakTarget == false)
                    return target;
                return ((WeakReference)target).Target;
            }

            void Subscribe() {
                var source = GetSource();
                // A source without change notifications is never subscribed, so the binder does
                // nothing until disposed.
                if(source is INotifyCollectionChanged @notifySource) {
                    if(weakSource) {
                        // For a weak source the event goes through a WeakEventHandler built around
                        // this binder. Its callback forwards to OnSourceCollectionChanged, and it
                        // is given an action that detaches its Handler from a sender.
                        sourceHandler = new WeakEventHandler<CollectionBinderOneWay, NotifyCollectionChangedEventArgs, NotifyCollectionChangedEventHandler>(this, 
                            (x, s, e) => x.OnSourceCollectionChanged(s, e), 
                            (wh, o) => ((INotifyCollectionChanged)o).CollectionChanged -= wh.Handler, 
                            wh => wh.OnEvent);
                        notifySource.CollectionChanged += sourceHandler.Handler;
                    } else
                        notifySource.CollectionChanged += OnSourceCollectionChanged;
                }
            }

            void Unsubscribe() {
                var source = GetSource();
                if(source is INotifyCollectionChanged @notifySource) {
                    if(weakSource && sourceHandler != null) {
                        notifySource.CollectionChanged -= sourceHandler.Handler;
                        sourceHandler = null;
                    }
                    // Also detaches the direct handler, which is the one registered when the
                    // source is held strongly.
                    notifySource.CollectionChanged -= OnSourceCollectionChanged;
                }
            }

            void OnSourceCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) {
                var source = GetSource();
                var target = GetTarget();
                // If either side has been collected, the binder unsubscribes itself and the event
                // is dropped.
                if(source == null || target == null) {
                    Dispose();
                    return;
                }
                // Syncs only when this binder's source side is unlocked, and locks the target side
                // during the write so the reverse binder of a two-way pair ignores the target
                // events it causes.
                doNotProcessTargetCollectionChanged.DoLockedActionIfNotLocked(doNotProcessSourceCollectionChanged, () => this.sync(source, target, e));
            }
        }

        /// <summary>
        /// Two one-way binders in opposite directions share one pair of lockers, which are handed
        /// to the second binder in swapped roles.
        /// </summary>
        class CollectionBinderTwoWay : IDisposable {
            readonly CollectionBinderOneWay sourceToTarget;
            readonly CollectionBinderOneWay targetToSource;
            public CollectionBinderTwoWay(object source, object target, SyncDelegate fromSourceToTarget, SyncDelegate fromTargetToSource, bool weakSource, bool weakTarget) {
                var doNotProcessSourceCollectionChanged = new CollectionLocker();
                var doNotProcessTargetCollectionChanged = new CollectionLocker();
                this.sourceToTarget = new CollectionBinderOneWay(source, target, fromSourceToTarget, weakSource, weakTarget, doNotProcessSourceCollectionChanged, doNotProcessTargetCollectionChanged);
                // The weak flags are swapped as well, so each collection keeps the same weak or
                // strong holding in both directions.
                this.targetToSource = new CollectionBinderOneWay(target, source, fromTargetToSource, weakTarget, weakSource, doNotProcessTargetCollectionChanged, doNotProcessSourceCollectionChanged);
            }
            /// <summary>
            /// Disposes both directions; each one detaches from the collection it listens to.
            /// </summary>
            public void Dispose() {
                sourceToTarget.Dispose();
                targetToSource.Dispose();
            }
        }
    }
}
