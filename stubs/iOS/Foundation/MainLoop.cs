// Stand-in host: the app's main-thread loop (what the iOS run loop does for the main thread).
// UIApplication.Main runs it on the thread that called it; MainLoop.Post queues work onto it
// from any thread (NSObject.BeginInvokeOnMainThread, DispatchQueue.MainQueue and MAUI's
// dispatcher stand-in go through here).
using System.Collections.Concurrent;

namespace Foundation {
	public static class MainLoop {
		static readonly BlockingCollection<Action> queue = new (new ConcurrentQueue<Action> ());
		static int mainThreadId = -1;
		static volatile bool running;

		/// <summary>The managed id of the main thread: the one running the loop, else the first thread that asked.</summary>
		public static int MainThreadId {
			get {
				if (mainThreadId == -1)
					Interlocked.CompareExchange (ref mainThreadId, Environment.CurrentManagedThreadId, -1);
				return mainThreadId;
			}
		}

		public static bool IsMainThread => Environment.CurrentManagedThreadId == MainThreadId;

		/// <summary>True while <see cref="Run"/> is processing the queue.</summary>
		public static bool IsRunning => running;

		/// <summary>Queues <paramref name="action"/> to run on the main thread.</summary>
		public static void Post (Action action)
		{
			if (action is null)
				throw new ArgumentNullException (nameof (action));
			queue.Add (action);
		}

		/// <summary>Queues <paramref name="action"/> to run on the main thread after <paramref name="delay"/>.</summary>
		public static void PostDelayed (TimeSpan delay, Action action)
		{
			if (action is null)
				throw new ArgumentNullException (nameof (action));
			if (delay <= TimeSpan.Zero) {
				Post (action);
				return;
			}
			Task.Delay (delay).ContinueWith (_ => Post (action), TaskScheduler.Default);
		}

		/// <summary>
		/// Runs <paramref name="action"/> on the main thread and waits for it. On the main thread, or
		/// while no loop runs, it runs at once on the calling thread.
		/// </summary>
		public static void Invoke (Action action)
		{
			if (action is null)
				throw new ArgumentNullException (nameof (action));
			if (IsMainThread || !running) {
				action ();
				return;
			}
			using var done = new ManualResetEventSlim ();
			Exception error = null;
			Post (() => {
				try {
					action ();
				} catch (Exception e) {
					error = e;
				} finally {
					done.Set ();
				}
			});
			done.Wait ();
			if (error is not null)
				throw new AggregateException (error);
		}

		/// <summary>Runs every action queued so far on the calling thread, and returns how many ran.</summary>
		public static int RunPending ()
		{
			int n = 0;
			while (queue.TryTake (out var action)) {
				action ();
				n++;
			}
			return n;
		}

		/// <summary>
		/// Makes the calling thread the main thread and runs queued work on it until the process
		/// ends (or <paramref name="cancellationToken"/> is cancelled). An exception thrown by
		/// queued work is reported and the loop goes on, as the run loop does for a caught exception.
		/// </summary>
		public static void Run (CancellationToken cancellationToken = default)
		{
			Attach ();
			running = true;
			try {
				while (!cancellationToken.IsCancellationRequested) {
					Action action;
					try {
						action = queue.Take (cancellationToken);
					} catch (OperationCanceledException) {
						break;
					}
					try {
						action ();
					} catch (Exception e) {
						UnhandledException?.Invoke (e);
						Console.Error.WriteLine ("Unhandled exception on the main loop: " + e);
					}
				}
			} finally {
				running = false;
			}
		}

		/// <summary>
		/// Makes the calling thread the main thread: work it awaits comes back to the main loop.
		/// UIApplication.Main calls it before the launch, then runs the loop.
		/// </summary>
		public static void Attach ()
		{
			mainThreadId = Environment.CurrentManagedThreadId;
			SynchronizationContext.SetSynchronizationContext (new MainLoopSynchronizationContext ());
		}

		/// <summary>Raised for an exception that queued work let escape.</summary>
		public static event Action<Exception> UnhandledException;

		sealed class MainLoopSynchronizationContext : SynchronizationContext {
			public override void Post (SendOrPostCallback d, object state) => MainLoop.Post (() => d (state));
			public override void Send (SendOrPostCallback d, object state) => MainLoop.Invoke (() => d (state));
			public override SynchronizationContext CreateCopy () => this;
		}
	}
}
