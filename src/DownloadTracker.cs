using System;
using System.Collections.Generic;

namespace Multiverse_Launcher
{
	//Keeps samples of the bytes received over time, to tell a download's speed
	public class DownloadTracker
	{
		private int MaxSamples;
		private TimeSpan MinInterval;
		private Queue<KeyValuePair<DateTime, long>> Samples = new Queue<KeyValuePair<DateTime, long>>();
		private DateTime LastSample = DateTime.MinValue;
		private long LastReceived;

		public DownloadTracker(int maxSamples, TimeSpan minInterval)
		{
			MaxSamples = maxSamples;
			MinInterval = minInterval;
		}

		public void SetProgress(long received, long total)
		{
			DateTime now = DateTime.Now;
			if (now - LastSample < MinInterval)
				return;
			LastSample = now;
			LastReceived = received;
			Samples.Enqueue(new KeyValuePair<DateTime, long>(now, received));
			while (Samples.Count > MaxSamples)
				Samples.Dequeue();
		}

		public string GetBytesPerSecondString()
		{
			double speed = 0;
			if (Samples.Count > 1)
			{
				KeyValuePair<DateTime, long> first = Samples.Peek();
				double seconds = (LastSample - first.Key).TotalSeconds;
				if (seconds > 0)
					speed = (LastReceived - first.Value) / seconds;
			}
			if (speed >= 1024 * 1024)
				return string.Format("{0:0.00} MB/s", speed / (1024 * 1024));
			if (speed >= 1024)
				return string.Format("{0:0.00} KB/s", speed / 1024);
			return string.Format("{0:0} B/s", speed);
		}
	}
}
