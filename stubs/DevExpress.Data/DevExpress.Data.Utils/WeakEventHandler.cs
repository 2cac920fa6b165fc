// Stand-in for DevExpress.Data.Utils.WeakEventHandler (DevExpress.Data package).
using System;

namespace DevExpress.Data.Utils {
	/// <summary>
	/// An event handler that holds its owner weakly. Handler is the delegate to subscribe; while
	/// the owner lives, OnEvent passes each event to onEventAction, and once the owner has been
	/// collected, the first event runs onDetachAction with the sender, so it can unsubscribe.
	/// </summary>
	public class WeakEventHandler<TOwner, TEventArgs, THandler> where TOwner : class {
		readonly WeakReference<TOwner> owner;
		readonly Action<TOwner, object, TEventArgs> onEventAction;
		readonly Action<WeakEventHandler<TOwner, TEventArgs, THandler>, object> onDetachAction;
		public THandler Handler { get; }
		public WeakEventHandler(TOwner owner, Action<TOwner, object, TEventArgs> onEventAction, Action<WeakEventHandler<TOwner, TEventArgs, THandler>, object> onDetachAction, Func<WeakEventHandler<TOwner, TEventArgs, THandler>, THandler> createHandlerFunction) {
			this.owner = new WeakReference<TOwner>(owner);
			this.onEventAction = onEventAction;
			this.onDetachAction = onDetachAction;
			Handler = createHandlerFunction(this);
		}
		public void OnEvent(object sender, TEventArgs e) {
			if(owner.TryGetTarget(out var target))
				onEventAction(target, sender, e);
			else
				onDetachAction?.Invoke(this, sender);
		}
	}
}
