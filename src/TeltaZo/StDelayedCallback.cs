using System;
using System.Threading;

namespace TeltaZo
{
	/// <summary>
	/// Background thread that calls handler.Start when no Reset arrives within delay, then
	/// handler.Finish at the following Reset.
	/// </summary>
	public class StDelayedCallback : IDisposable
	{
		private IDelayedCallbackHandler handler;

		private TimeSpan delay;

		private Thread thread;

		private bool finalized = false;

		private bool workPerformed = false;

		private ManualResetEvent resetEvent = new ManualResetEvent(false);

		private bool enabled = true;

		public bool Enabled
		{
			get
			{
				return enabled;
			}
			set
			{
				enabled = value;
			}
		}

		public TimeSpan Delay
		{
			get
			{
				return delay;
			}
			set
			{
				delay = value;
			}
		}

		protected StDelayedCallback()
		{
		}

		public StDelayedCallback(IDelayedCallbackHandler callbackHandler, TimeSpan delay, bool enabled)
		{
			Init(callbackHandler, delay, enabled);
		}

		protected void Init(IDelayedCallbackHandler callbackHandler, TimeSpan delay, bool enabled)
		{
			handler = callbackHandler;
			this.delay = delay;
			this.enabled = enabled;
			thread = new Thread(new ThreadStart(ThreadRun));
			thread.Name = GetType().Name + ".Thread";
			thread.IsBackground = true;
			thread.Start();
		}

		private void ThreadRun()
		{
			do
			{
				workPerformed = false;
				WaitForEvent();
				if (workPerformed)
				{
					PerformWork();
				}
			}
			while (!finalized);
		}

		private void WaitForEvent()
		{
			// A timeout is the only path to Start, and only while Enabled. A Reset within delay
			// restarts the wait. The event is cleared only when it woke the wait, so a Reset or
			// Dispose arriving just after a timeout stays set for PerformWork.
			bool signalled = resetEvent.WaitOne(delay, false);
			if (signalled)
			{
				resetEvent.Reset();
			}
			if (!signalled && enabled)
			{
				try
				{
					handler.Start();
				}
				finally
				{
					workPerformed = true;
				}
			}
		}

		private void PerformWork()
		{
			// Waits with no timeout until the next Reset or Dispose, so each Start is paired with
			// one Finish.
			resetEvent.WaitOne();
			resetEvent.Reset();
			handler.Finish();
		}

		public void Reset()
		{
			resetEvent.Set();
		}

		public void Dispose()
		{
			if (finalized)
			{
				return;
			}
			// Signalling the event wakes the waiting thread, which exits after its current pass.
			finalized = true;
			resetEvent.Set();
		}
	}
}
