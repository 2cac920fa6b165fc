// Stand-in for CoreFoundation.DispatchQueue (iOS SDK): the main queue runs work on the main loop
// (Foundation.MainLoop); other queues run it on the thread pool, one item after another.
using Foundation;

namespace CoreFoundation {
	public class DispatchQueue {
		readonly string label;
		readonly bool isMain;
		readonly SemaphoreSlim serial = new (1, 1);

		public static DispatchQueue MainQueue { get; } = new DispatchQueue ("com.apple.main-thread", true);
		public static DispatchQueue DefaultGlobalQueue { get; } = new DispatchQueue ("com.apple.root.default-qos", false);

		DispatchQueue (string label, bool isMain)
		{
			this.label = label;
			this.isMain = isMain;
		}

		public DispatchQueue (string label) : this (label, false) { }
		/// <summary>
		/// concurrent is ignored: this queue and the global one run one item at a time, while
		/// libdispatch runs items of such queues in parallel.
		/// </summary>
		public DispatchQueue (string label, bool concurrent, object unused = null) : this (label, false) { }

		public string Label => label;

		/// <summary>
		/// Every priority gives the same queue here, unlike libdispatch, which has one global queue
		/// per priority.
		/// </summary>
		public static DispatchQueue GetGlobalQueue (DispatchQueuePriority priority) => DefaultGlobalQueue;

		public static string CurrentQueueLabel => MainLoop.IsMainThread ? MainQueue.label : null;

		public void DispatchAsync (Action action)
		{
			if (action is null)
				throw new ArgumentNullException (nameof (action));
			if (isMain) {
				MainLoop.Post (action);
				return;
			}
			Task.Run (async () => {
				await serial.WaitAsync ();
				try {
					action ();
				} finally {
					serial.Release ();
				}
			});
		}

		public void DispatchSync (Action action)
		{
			if (action is null)
				throw new ArgumentNullException (nameof (action));
			if (isMain) {
				MainLoop.Invoke (action);
				return;
			}
			serial.Wait ();
			try {
				action ();
			} finally {
				serial.Release ();
			}
		}

		public void DispatchAfter (DispatchTime when, Action action)
		{
			var delay = when.Delay;
			if (isMain)
				MainLoop.PostDelayed (delay, action);
			else
				Task.Delay (delay).ContinueWith (_ => DispatchAsync (action), TaskScheduler.Default);
		}
	}

	public enum DispatchQueuePriority : int {
		High = 2,
		Default = 0,
		Low = -2,
		Background = -32768,
	}

	public struct DispatchTime {
		public static readonly DispatchTime Now = new DispatchTime (0);
		public static readonly DispatchTime Forever = new DispatchTime (ulong.MaxValue);

		readonly ulong nanoseconds;

		public DispatchTime (ulong nanoseconds) { this.nanoseconds = nanoseconds; }
		public DispatchTime (DispatchTime when, long deltaNanoseconds) { nanoseconds = (ulong) Math.Max (0, (long) when.nanoseconds + deltaNanoseconds); }
		public DispatchTime (DispatchTime when, TimeSpan delta) : this (when, delta.Ticks * 100) { }

		public ulong Nanoseconds => nanoseconds;

		internal TimeSpan Delay => nanoseconds == ulong.MaxValue ? Timeout.InfiniteTimeSpan : TimeSpan.FromTicks ((long) (nanoseconds / 100));
	}
}
