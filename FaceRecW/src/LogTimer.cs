/*
 * Measures whole seconds between construction and Stop.
 */
using System;

	public class LogTimer
	{
		DateTime startTime;
		DateTime stopTime;

		public LogTimer()
		{
			startTime = System.DateTime.Now;
		}

		public void Stop()
		{
			stopTime = DateTime.Now;
		}

		public long GetDurationSeconds()
		{
			// Integer division truncates, so 2.9 seconds gives 2; without Stop, stopTime is
			// default and the result is negative.
			long seconds = (stopTime.Ticks - startTime.Ticks) / TimeSpan.TicksPerSecond;
			return seconds;
		}
	}
