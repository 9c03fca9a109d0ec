/*
 * Acts as its own delayed-callback handler, so the base class's background thread calls Start when
 * the delay elapses and Finish after the next Reset. Start attaches that thread's input to the
 * constructing thread; Finish detaches the same pair.
 */
using System;
using System.Runtime.InteropServices;

namespace TeltaZo
{
	public class StThreadAttachedDelayedCallback : StDelayedCallback, IDelayedCallbackHandler
	{
		private uint mainThread;

		private uint callbackThread;

		[DllImport("USER32.DLL")]
		private static extern uint AttachThreadInput(uint idAttach, uint idAttachTo, bool fAttach);

		[DllImport("KERNEL32.DLL")]
		private static extern uint GetCurrentThreadId();

		public StThreadAttachedDelayedCallback(TimeSpan delay, bool enabled)
		{
			// Read before Init starts the background thread, so it names the constructing thread.
			mainThread = StThreadAttachedDelayedCallback.GetCurrentThreadId();
			Init(this, delay, enabled);
		}

		public StThreadAttachedDelayedCallback(TimeSpan delay) : this(delay, true)
		{
		}

		public virtual void Start()
		{
			callbackThread = StThreadAttachedDelayedCallback.GetCurrentThreadId();
			StThreadAttachedDelayedCallback.AttachThreadInput(callbackThread, mainThread, true);
		}

		public virtual void Finish()
		{
			StThreadAttachedDelayedCallback.AttachThreadInput(callbackThread, mainThread, false);
		}
	}
}
