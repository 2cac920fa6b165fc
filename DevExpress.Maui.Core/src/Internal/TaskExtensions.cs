using System;
using System.Threading;
using System.Threading.Tasks;

namespace DevExpress.Maui.Core.Internal {
	public static class TaskExtensions {
		/// <summary>
		/// The task's result, or a cancelled task once the token is cancelled first.
		/// </summary>
		public static async Task<T> AddCancellation<T>(this Task<T> task, CancellationToken token) {
			if(!token.CanBeCanceled)
				return await task;
			var cancelled = new TaskCompletionSource<T>(TaskCreationOptions.RunContinuationsAsynchronously);
			using(token.Register(() => cancelled.TrySetCanceled(token))) {
				var finished = await Task.WhenAny(task, cancelled.Task);
				return await finished;
			}
		}
		/// <summary>
		/// Lets a task run on; a task that has already failed rethrows its exception here.
		/// </summary>
		public static void AwaitIfNotCompleted(this Task task) {
			if(task.IsCompleted)
				task.GetAwaiter().GetResult();
		}
	}
}
