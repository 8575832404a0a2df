// Stand-in for Android's main looper: one thread that runs the app's UI work in the order it is
// posted, and the SynchronizationContext of that thread.
using System;
using System.Collections.Concurrent;
using System.Runtime.ExceptionServices;
using System.Threading;

namespace Android.OS
{
	public sealed class Looper : SynchronizationContext
	{
		public static Looper MainLooper { get; } = new Looper();

		readonly BlockingCollection<(Action work, ManualResetEventSlim done)> queue = new BlockingCollection<(Action, ManualResetEventSlim)>();

		/// <summary>
		/// Raised on the main thread after each piece of work, as the screen is drawn again after
		/// each message.
		/// </summary>
		internal event Action MessageHandled;

		Looper()
		{
			Thread = new Thread(Loop) { IsBackground = true, Name = "main" };
			Thread.Start();
		}

		public Thread Thread { get; }

		void Loop()
		{
			SetSynchronizationContext(this);
			foreach (var (work, done) in queue.GetConsumingEnumerable())
			{
				Run(work);
				Run(() => MessageHandled?.Invoke());
				done?.Set();
			}
		}

		static void Run(Action work)
		{
			try
			{
				work();
			}
			catch (Exception e)
			{
				// An app crash: the log shows it and the looper goes on with the next message.
				Console.Error.WriteLine("FATAL EXCEPTION: main " + e);
			}
		}

		public override void Post(SendOrPostCallback d, object state) => queue.Add((() => d(state), null));

		/// <summary>
		/// Runs the work on the main thread and waits for it and the screen that follows; an exception
		/// comes back to the caller.
		/// </summary>
		public override void Send(SendOrPostCallback d, object state)
		{
			if (Thread.CurrentThread == Thread)
			{
				d(state);
				return;
			}
			ExceptionDispatchInfo error = null;
			using (var done = new ManualResetEventSlim())
			{
				queue.Add((() =>
				{
					try
					{
						d(state);
					}
					catch (Exception e)
					{
						error = ExceptionDispatchInfo.Capture(e);
					}
				}, done));
				done.Wait();
			}
			error?.Throw();
		}
	}
}
