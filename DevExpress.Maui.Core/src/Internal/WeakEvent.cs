using System;
using System.Collections.Generic;
using System.Reflection;

namespace DevExpress.Maui.Core.Internal {
	/// <summary>
	/// An event whose subscribers are held weakly: a handler's target can be collected while it is
	/// still subscribed, and dead entries are dropped on the next Add or Raise. Handlers without a
	/// target (static methods) are held for good.
	/// </summary>
	public class WeakEvent<THandler, TArgs> where THandler : Delegate {
		readonly List<(WeakReference target, MethodInfo method, Delegate strong)> entries;
		public WeakEvent(int capacity = 0) {
			entries = new List<(WeakReference, MethodInfo, Delegate)>(capacity);
		}
		public void Add(THandler handler) {
			if(handler == null)
				return;
			lock(entries) {
				Purge();
				foreach(Delegate d in handler.GetInvocationList())
					entries.Add(d.Target == null ? (null, d.Method, d) : (new WeakReference(d.Target), d.Method, null));
			}
		}
		public void Remove(THandler handler) {
			if(handler == null)
				return;
			lock(entries) {
				foreach(Delegate d in handler.GetInvocationList()) {
					int i = entries.FindIndex(x => x.method == d.Method && (x.strong != null ? d.Target == null : ReferenceEquals(x.target.Target, d.Target)));
					if(i >= 0)
						entries.RemoveAt(i);
				}
			}
		}
		public void Raise(object sender, TArgs args) {
			List<(object target, MethodInfo method, Delegate strong)> alive = new List<(object, MethodInfo, Delegate)>();
			lock(entries) {
				Purge();
				foreach(var e in entries)
					alive.Add((e.target?.Target, e.method, e.strong));
			}
			foreach(var e in alive) {
				if(e.strong != null)
					e.strong.DynamicInvoke(sender, args);
				else if(e.target != null)
					e.method.Invoke(e.target, new object[] { sender, args });
			}
		}
		void Purge() {
			entries.RemoveAll(x => x.strong == null && !x.target.IsAlive);
		}
	}
}
