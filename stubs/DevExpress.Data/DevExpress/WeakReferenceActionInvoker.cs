// Stand-in for the messenger's WeakReferenceActionInvoker (DevExpress.Data package).
using System;
using System.Reflection;

namespace DevExpress {
	/// <summary>
	/// Holds the recipient and the action's target weakly, so subscribing keeps neither alive.
	/// </summary>
	public class WeakReferenceActionInvoker<TMessage> : IActionInvoker {
		readonly WeakReference recipient;
		readonly WeakReference actionTarget;
		readonly MethodInfo method;
		public object Target => recipient.Target;
		public bool IsAlive => recipient.IsAlive && actionTarget.IsAlive;
		public WeakReferenceActionInvoker(object recipient, Action<TMessage> action) {
			this.recipient = new WeakReference(recipient);
			actionTarget = new WeakReference(action.Target);
			method = action.Method;
		}
		public void ExecuteIfMatched(object message) {
			var target = actionTarget.Target;
			if(message is TMessage && target != null)
				method.Invoke(target, new[] { message });
		}
	}
}
