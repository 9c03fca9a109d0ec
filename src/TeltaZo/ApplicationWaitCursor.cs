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
				// Hooks are added only when going from disabled to enabled and removed only on the
				// reverse, so repeated sets never register twice.
				if (value != null && !waitCursor.Enabled)
				{
					Application.Idle += ApplicationWaitCursor.idleHandler;
					Application.AddMessageFilter(ApplicationWaitCursor.instance);
				}
				else if (value == null && waitCursor.Enabled)
				{
					Application.Idle -= ApplicationWaitCursor.idleHandler;
					Application.RemoveMessageFilter(ApplicationWaitCursor.instance);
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
			// Only message 545 arms the countdown; any other message disarms it. Returning false
			// lets every message through.
			if (m.Msg == 545)
			{
				ApplicationWaitCursor.waitCursor.Enabled = true;
			}
			else
			{
				ApplicationWaitCursor.waitCursor.Enabled = false;
			}
			return false;
		}
	}
}
