// Stand-in for the messenger's IActionInvokerFactory (DevExpress.Data package).
using System;

namespace DevExpress {
	public interface IActionInvokerFactory {
		IActionInvoker CreateActionInvoker<TMessage>(object recipient, Action<TMessage> action);
	}
}
