/*
 * Runs an action once after dueTime milliseconds unless it is cancelled first; Dispose only
 * cancels the pending run.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace QuareLix.Utils
{
	public sealed class Timer : CancellationTokenSource, IDisposable
	{
		public Timer(Action action, int dueTime)
		{
			// OnlyOnRanToCompletion skips the continuation when the delay ends because the token
			// was cancelled.
			Task.Delay(dueTime, Token).ContinueWith(async (t, s) =>
			{
				await Task.FromResult(false);

				// Catches a Cancel that arrives after the delay has finished but before the action
				// runs.
				if (IsCancellationRequested)
				{ return; }
				
				action();
				
			}, null, CancellationToken.None, TaskContinuationOptions.OnlyOnRanToCompletion | TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
		}

		/// <summary>
		/// The class declares IDisposable again, so disposing through a Timer or IDisposable
		/// reference only calls Cancel.
		/// </summary>
		public new void Dispose()
		{
			Cancel();
		}
	}
}
