using System;
using System.Windows.Forms;

namespace TeltaZo
{
	/// <summary>
	/// Application-wide wait cursor. Each idle event resets the countdown, so the cursor appears
	/// only when the UI thread stays busy past Delay.
	/// </summary>
	public class ApplicationWaitCursor : IMessageFilter
	{
		private static CursorWait waitCursor = new CursorWait(Cursors.WaitCursor, false);

		private static EventHandler idleHandler = new EventHandler(ApplicationWaitCursor.OnIdle);

		private static ApplicationWaitCursor instance = new ApplicationWaitCursor();

		private static int counter;

		public static Cursor Cursor
		{
			get
			{
				return ApplicationWaitCursor.waitCursor.Cursor;
			}
			set
			{
				// Hooks are removed first (a no-op when absent) and added back only for a cursor, so
				// repeated sets never register twice, whatever the filter has done to Enabled.
				Application.Idle -= ApplicationWaitCursor.idleHandler;
				Application.RemoveMessageFilter(ApplicationWaitCursor.instance);
				if (value != null)
				{
					Application.Idle += ApplicationWaitCursor.idleHandler;
					Application.AddMessageFilter(ApplicationWaitCursor.instance);
				}
				waitCursor.Cursor = value;
				waitCursor.Enabled = value != null;
			}
		}

		public static TimeSpan Delay
		{
			get
			{
				return ApplicationWaitCursor.waitCursor.Delay;
			}
			set
			{
				ApplicationWaitCursor.waitCursor.Delay = value;
			}
		}

		private ApplicationWaitCursor()
		{
		}

		private static void OnIdle(object sender, EventArgs args)
		{
			ApplicationWaitCursor.waitCursor.Reset();
		}

		bool IMessageFilter.PreFilterMessage(ref Message m)
		{
			// Only message 545 disarms the countdown; any other message arms it again. Returning
			// false lets every message through.
			if (m.Msg == 545)
			{
				ApplicationWaitCursor.waitCursor.Enabled = false;
			}
			else
			{
				ApplicationWaitCursor.waitCursor.Enabled = true;
			}
			return false;
		}
	}
}
