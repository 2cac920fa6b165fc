using System;

namespace DevExpress.Maui.Core.Internal {
	/// <summary>
	/// Creates event handlers that hold their owner weakly: while the owner lives, each event
	/// goes to onEvent; after the owner is collected, the next event runs onDetach with the
	/// sender, so the subscriber can remove itself.
	/// </summary>
	public static class WeakSubscriber {
		public interface ISubscriber<THandler> {
			THandler Handler { get; }
		}
		public class Subscriber<TOwner, TEventArgs, THandler> : ISubscriber<THandler> where TOwner : class {
			readonly WeakReference<TOwner> owner;
			readonly Action<TOwner, object, TEventArgs> onEvent;
			readonly Action<Subscriber<TOwner, TEventArgs, THandler>, object> onDetach;
			public THandler Handler { get; }
			internal Subscriber(TOwner owner, Action<TOwner, object, TEventArgs> onEvent, Action<Subscriber<TOwner, TEventArgs, THandler>, object> onDetach, Func<Subscriber<TOwner, TEventArgs, THandler>, THandler> createHandler) {
				this.owner = new WeakReference<TOwner>(owner);
				this.onEvent = onEvent;
				this.onDetach = onDetach;
				Handler = createHandler(this);
			}
			public void OnEvent(object sender, TEventArgs e) {
				if(owner.TryGetTarget(out var target))
					onEvent(target, sender, e);
				else
					onDetach?.Invoke(this, sender);
			}
		}
		public static ISubscriber<THandler> Create<TOwner, TEventArgs, THandler>(TOwner owner, Action<TOwner, object, TEventArgs> onEvent, Action<Subscriber<TOwner, TEventArgs, THandler>, object> onDetach, Func<Subscriber<TOwner, TEventArgs, THandler>, THandler> createHandler) where TOwner : class {
			return new Subscriber<TOwner, TEventArgs, THandler>(owner, onEvent, onDetach, createHandler);
		}
	}
}
