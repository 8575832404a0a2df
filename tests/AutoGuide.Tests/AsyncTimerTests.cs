/*
 * Times AsyncTimer with a stopwatch: the first call must wait the 300 ms due time, later calls
 * must keep the 50 ms period, and no call may follow Cancel or an immediate Dispose.
 */
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using AutoGuide.Classes;
using Xunit;

namespace AutoGuide.Tests
{
	public class AsyncTimerTests
	{
		[Fact]
		public void Calls_back_after_the_due_time_then_every_period_until_cancelled_or_disposed()
		{
			var clock = Stopwatch.StartNew();
			var calls = new ConcurrentQueue<long>();
			var timer = new AsyncTimer(() => { calls.Enqueue(clock.ElapsedMilliseconds); return Task.CompletedTask; }, 300, 50);
			Thread.Sleep(150);
			Assert.Empty(calls);
			Assert.True(SpinWait.SpinUntil(() => calls.Count >= 4, 3000));
			Assert.True(calls.First() >= 300);
			// A minimum gap of 40 ms leaves 10 ms of slack below the 50 ms period.
			Assert.All(calls.Zip(calls.Skip(1), (earlier, later) => later - earlier), gap => Assert.True(gap >= 40));
			timer.Cancel();
			Thread.Sleep(100);
			var count = calls.Count;
			Thread.Sleep(200);
			Assert.Equal(count, calls.Count);

			var disposed = new AsyncTimer(() => { calls.Enqueue(0); return Task.CompletedTask; }, 50, 50);
			disposed.Dispose();
			Thread.Sleep(200);
			Assert.Equal(count, calls.Count);
		}
	}
}
