/*
 * After the delay elapses on the base background thread with no Reset, Start saves the current
 * cursor and shows the configured one; Finish restores it.
 */
using System;
using System.Windows.Forms;

namespace TeltaZo
{
	public class CursorWait : StThreadAttachedDelayedCallback, IDelayedCallbackHandler
	{
		public static readonly TimeSpan DEFAULT_DELAY = new TimeSpan(0, 0, 0, 0, 500);

		private Cursor oldC;

		private Cursor cursor;

		public override void Start()
		{
			base.Start();
			// Base Start runs first, so the input state is already shared with the constructing
			// thread when the cursor is swapped.
			oldC = Cursor.Current;
			Cursor.Current = cursor;
		}

		public override void Finish()
		{
			Cursor.Current = oldC;
			base.Finish();
		}

		public CursorWait(Cursor newCursor, TimeSpan delay, bool enabled) : base(delay, enabled)
		{
			cursor = newCursor;
		}

		public CursorWait() : this(Cursors.WaitCursor, DEFAULT_DELAY, true)
		{
		}

		public CursorWait(Cursor newCursor, TimeSpan delay) : this(newCursor, delay, true)
		{
		}

		public CursorWait(Cursor newCursor) : this(newCursor, DEFAULT_DELAY)
		{
		}

		public CursorWait(Cursor newCursor, bool enabled) : this(newCursor, DEFAULT_DELAY, enabled)
		{
		}

		public Cursor Cursor
		{
			get
			{
				return cursor;
			}
			set
			{
				cursor = value;
			}
		}
	}
}
