using System;
using System.Collections.Generic;

namespace DevExpress.Maui.Core.Internal {
	/// <summary>
	/// Delivers messages to the recipients registered for their type. Default holds recipients
	/// weakly (WeakReferenceActionInvokerFactory), so registering keeps nothing alive; dead
	/// entries are dropped as messages are sent.
	/// </summary>
	public class Messenger {
		static Messenger defaultMessenger;
		public static Messenger Default {
			get => defaultMessenger ??= new Messenger(new WeakReferenceActionInvokerFactory());
			set => defaultMessenger = value;
		}
		readonly IActionInvokerFactory invokerFactory;
		readonly Dictionary<Type, List<IActionInvoker>> invokers = new Dictionary<Type, List<IActionInvoker>>();
		public Messenger(IActionInvokerFactory invokerFactory) {
			this.invokerFactory = invokerFactory;
		}
		public void Register<TMessage>(object recipient, Action<TMessage> action) {
			var invoker = invokerFactory.CreateActionInvoker(recipient, action);
			lock(invokers)
				invokers.GetOrAdd(typeof(TMessage), () => new List<IActionInvoker>()).Add(invoker);
		}
		public void Unregister(object recipient) {
			lock(invokers)
				foreach(var list in invokers.Values)
					list.RemoveAll(x => !x.IsAlive || ReferenceEquals(x.Target, recipient));
		}
		/// <summary>
		/// Runs the actions registered for the message's type, in registration order.
		/// </summary>
		public void Send<TMessage>(TMessage message) {
			IActionInvoker[] targets;
			lock(invokers) {
				if(!invokers.TryGetValue(typeof(TMessage), out var list))
					return;
				list.RemoveAll(x => !x.IsAlive);
				targets = list.ToArray();
			}
			foreach(var invoker in targets)
				invoker.ExecuteIfMatched(message);
		}
	}
}
