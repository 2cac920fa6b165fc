// Stand-in for the messenger's StrongReferenceActionInvoker (DevExpress.Data package).
using System;

namespace DevExpress {
	/// <summary>
	/// Holds the recipient and its action strongly.
	/// </summary>
	public class StrongReferenceActionInvoker<TMessage> : IActionInvoker {
		readonly Action<TMessage> action;
		public object Target { get; }
		public bool IsAlive => true;
		public StrongReferenceActionInvoker(object recipient, Action<TMessage> action) {
			Target = recipient;
			this.action = action;
		}
		public void ExecuteIfMatched(object message) {
			if(message is TMessage m)
				action(m);
		}
	}
}
