// Stand-in for CoreAnimation.CATransaction (iOS SDK): groups layer changes. No animation runs here, so a
// transaction's completion block runs when it is committed.
namespace CoreAnimation {
	public static class CATransaction {
		sealed class Transaction {
			public Action Completion;
			public double AnimationDuration = 0.25;
			public bool DisableActions;
		}

		[ThreadStatic]
		static Stack<Transaction> open;

		static Stack<Transaction> Open => open ??= new Stack<Transaction> ();

		public static void Begin () => Open.Push (new Transaction ());

		public static void Commit ()
		{
			if (Open.Count == 0)
				return;
			Open.Pop ().Completion?.Invoke ();
		}

		public static void Flush () { }

		/// <summary>
		/// With no Begin open, these setters drop the value and getters give defaults;
		/// CoreAnimation would use the implicit transaction.
		/// </summary>
		public static Action CompletionBlock {
			get => Open.Count > 0 ? Open.Peek ().Completion : null;
			set { if (Open.Count > 0) Open.Peek ().Completion = value; }
		}

		public static double AnimationDuration {
			get => Open.Count > 0 ? Open.Peek ().AnimationDuration : 0.25;
			set { if (Open.Count > 0) Open.Peek ().AnimationDuration = value; }
		}

		public static bool DisableActions {
			get => Open.Count > 0 && Open.Peek ().DisableActions;
			set { if (Open.Count > 0) Open.Peek ().DisableActions = value; }
		}
	}
}
