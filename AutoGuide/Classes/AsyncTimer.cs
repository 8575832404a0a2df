/*
 * Repeats an async callback on a thread-pool task, first after a due time, then a period after
 * each run ends, until cancelled.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace AutoGuide.Classes
{
	public sealed class AsyncTimer : System.Threading.CancellationTokenSource
	{
		public AsyncTimer(Func<Task> callback, int millisecondsDueTime, int millisecondsPeriod)
		{
			Task.Run(async () => 
			{
				await Task.Delay(millisecondsDueTime, Token);

				while (IsCancellationRequested == false)
				{
					await callback(); 

					if (IsCancellationRequested == false)
						await Task.Delay(millisecondsPeriod, Token).ConfigureAwait(false);
				}
			});
		}

		protected override void Dispose(bool disposing)
		{
			// Disposing stops the loop by cancelling before the token source is released.
			if (disposing) Cancel();

			base.Dispose(disposing);
		}
	}
}
