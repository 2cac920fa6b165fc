/*
 * Base for weak event managers: a table maps each event source to its listeners, and both are held
 * through weak references so the registration keeps neither alive. Subclasses attach one real
 * handler per source in StartListening and forward raised events to DeliverEvent, which calls
 * ReceiveWeakEvent on each living listener. Add and remove calls that DoIfNotLocked does not run
 * at once are queued on actionsManager and replayed at the end of DeliverEvent. Dead entries are
 * pruned on every 1025th counted operation.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DevExpress.Maui.Core.Internal {
	public abstract class WeakEventManager {
		#region inner-classes
		/// <summary>
		/// The hash code is computed once and cached, so the key stays in its dictionary bucket
		/// after its target is collected; a key made for an already dead target hashes to
		/// int.MinValue. Equality compares the current targets, so any two dead keys are equal.
		/// </summary>
		internal class WeakRefrenceKey {
			int? hashCode;
			readonly System.WeakReference reference;
			public object Value { get { return reference.Target; } }
			public bool IsAlive { get { return Value != null; } }
			public WeakRefrenceKey(object obj) {
				reference = new System.WeakReference(obj);
			}
			public override int GetHashCode() {
				if (!hashCode.HasValue)
					hashCode = IsAlive ? Value.GetHashCode() : int.MinValue;
				return hashCode.Value;
			}
			public override bool Equals(object obj) {
				var other = obj as WeakRefrenceKey;
				if (other == null) return false;
				return object.Equals(reference.Target, other.reference.Target);
			}
		}
		internal class ImmediateActionsManager {
			Queue<System.Action> actionsQueue = new Queue<System.Action>();
			public void ExecuteActions() {
				if (actionsQueue.Count == 0) return;
				// Runs only up to the action that was last when the call began; actions enqueued
				// by those actions wait for the next call.
				System.Action stopAction = actionsQueue.Last();
				System.Action action;
				do {
					action = actionsQueue.Dequeue();
					action.Invoke();
				} while (action != stopAction);
			}
			public void EnqueueAction(System.Action action) {
				actionsQueue.Enqueue(action);
			}
		}
		#endregion inner-classes
		readonly Locker addRemoveListenerLocker = new Locker();
		readonly ImmediateActionsManager actionsManager = new ImmediateActionsManager();
		readonly Dictionary<WeakRefrenceKey, List<WeakRefrenceKey>> handlers = new Dictionary<WeakRefrenceKey, List<WeakRefrenceKey>>();
		/// <summary>
		/// Shared by all subclasses, with one manager per type; SetCurrentManager uses Add, so
		/// registering the same type twice throws.
		/// </summary>
		static Dictionary<Type, WeakEventManager> managers = new Dictionary<Type, WeakEventManager>();
		protected WeakEventManager() { }
		protected static WeakEventManager GetCurrentManager(Type managerType) {
			WeakEventManager manager;
			if (managers.TryGetValue(managerType, out manager))
				return manager;
			return null;
		}
		protected static void SetCurrentManager(Type managerType, WeakEventManager manager) {
			managers.Add(managerType, manager);
		}
		/// <summary>
		/// Listeners whose target was collected are skipped. Pruning and the queued add and remove
		/// calls run after the locked loop.
		/// </summary>
		protected void DeliverEvent(object sender, System.EventArgs args) {
			addRemoveListenerLocker.DoLockedAction(() => {
				foreach (var pair in handlers[new WeakRefrenceKey(sender)]) {
					var listener = pair.Value as IWeakEventListener;
					if (listener != null)
						listener.ReceiveWeakEvent(this.GetType(), sender, args);
				}
			});
			CleanUpIfNeeded();
			actionsManager.ExecuteActions();
		}
		/// <summary>
		/// The real event is subscribed only when the source gets its first listener; adding the
		/// same listener twice puts two entries in the list, and it is then called twice per event.
		/// </summary>
		protected void ProtectedAddListener(object source, IWeakEventListener listener) {
			addRemoveListenerLocker.DoIfNotLocked(() => {
				List<WeakRefrenceKey> list;
				var handle = new WeakRefrenceKey(source);
				if (!handlers.TryGetValue(handle, out list)) {
					list = new List<WeakRefrenceKey>();
					handlers.Add(handle, list);
					StartListening(source);
				}
				var listenerHandle = new WeakRefrenceKey(listener);
				list.Add(listenerHandle);
				CleanUpIfNeeded();
			}, () => actionsManager.EnqueueAction(() => ProtectedAddListener(source, listener)));
		}
		/// <summary>
		/// Remove drops one matching entry; when the list becomes empty, the real handler is
		/// detached and the source is removed from the table.
		/// </summary>
		protected void ProtectedRemoveListener(object source, IWeakEventListener listener) {
			addRemoveListenerLocker.DoIfNotLocked(() => {
				List<WeakRefrenceKey> list;
				var handle = new WeakRefrenceKey(source);
				if (handlers.TryGetValue(handle, out list)) {
					list.Remove(new WeakRefrenceKey(listener));
					if (list.Count == 0) {
						StopListening(source);
						handlers.Remove(handle);
					}
				}
				CleanUpIfNeeded();
			}, () => actionsManager.EnqueueAction(() => ProtectedRemoveListener(source, listener)));
		}
		int operationsSinceLastCleanUpCount;
		internal Dictionary<WeakRefrenceKey, List<WeakRefrenceKey>> TestHandlers { get { return handlers; } }
		internal int TestOperationsSinceLastCleanUpCount { get; set; }
		/// <summary>
		/// The counter resets once it passes 1024, so CleanUp runs on every 1025th counted
		/// operation.
		/// </summary>
		void CleanUpIfNeeded() {
			this.operationsSinceLastCleanUpCount++;
			if (this.operationsSinceLastCleanUpCount > 1024) {
				this.operationsSinceLastCleanUpCount = 0;
				CleanUp();
			}
		}
		/// <summary>
		/// Dead sources are gathered first and removed after the loop, because the dictionary
		/// cannot be changed while it is enumerated; dead listeners are removed in place, from back
		/// to front, so the remaining indices stay valid.
		/// </summary>
		void CleanUp() {
			List<WeakRefrenceKey> itemsToRemove = new List<WeakRefrenceKey>();
			foreach (var pair in handlers) {
				if (pair.Key.IsAlive) {
					for (int i = pair.Value.Count - 1; i >= 0; i--) {
						if (!pair.Value[i].IsAlive)
							pair.Value.RemoveAt(i);
					}
				} else
					itemsToRemove.Add(pair.Key);
			}
			foreach (var item in itemsToRemove) {
				handlers.Remove(item);
			}
		}
		protected abstract void StartListening(object source);
		protected abstract void StopListening(object source);
	}
}
