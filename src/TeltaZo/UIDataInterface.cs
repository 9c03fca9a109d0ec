/*
 * Ties the editors inside a panel to change notifications and unit captions. Bind, or control
 * creation, walks every child control. Data fields that match TableName get Enter and TextChanged
 * handlers, captions with a bracketed unit become templates, and each SpinEdit is saved with its
 * original bounds. ShowUnits then rewrites those captions and spin formats from the static unit
 * tables. A text change marks one field as pending, and OnChange fires for it once another field
 * is edited or entered, or once the timer sees Delay milliseconds pass with no typing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace TeltaZo
{
	public class UIDataInterface : PanelControl
	{
		public class OnChangeArgs : EventArgs
		{
			public IRWDataField control;

			public string tableName;

			public string fieldName;
		}

		private class UnitLabel
		{
			public Control control;

			public string template;

			public string unitKey;
		}

		private class UnitSpinEdit
		{
			public SpinEdit control;

			public double minValue;

			public double maxValue;

			/// <summary>
			/// A spin edit whose min and max are equal, such as both 0, counts as having no range,
			/// and its bounds are left alone.
			/// </summary>
			public bool HasRange
			{
				get
				{
					return Math.Abs(maxValue - minValue) > 0.0;
				}
			}
		}

		public delegate void OnChangeHandler(object sender, UIDataInterface.OnChangeArgs a);

		private IRWDataField lastControlTyped;

		private Timer deferredOnChangeTimer;

		private bool busy;

		private bool sendingChange;

		private string tableName;

		private UIDataInterface.OnChangeHandler onChange;

		/// <summary>
		/// Static, so every panel shares these tables.
		/// </summary>
		private static Dictionary<string, string> unitStrings = new Dictionary<string, string>();

		private static Dictionary<object, double> unitScales = new Dictionary<object, double>();

		private List<IRWDataField> dataFields = new List<IRWDataField>();

		private DateTime lastTyped = DateTime.Now;

		private List<UIDataInterface.UnitLabel> unitLabels = new List<UIDataInterface.UnitLabel>();

		private List<UIDataInterface.UnitSpinEdit> unitSpinEdits = new List<UIDataInterface.UnitSpinEdit>();

		private int delay = 500;

		public UIDataInterface()
		{
			BorderStyle = BorderStyles.NoBorder;
			Padding = new Padding(0);
		}

		[DefaultValue(500)]
		[Browsable(true)]
		public int Delay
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

		[Browsable(true)]
		[DefaultValue(null)]
		public string TableName
		{
			get
			{
				return tableName;
			}
			set
			{
				tableName = value;
			}
		}

		/// <summary>
		/// Binding happens here only at run time and only when an OnChange subscriber already
		/// exists. In any other case Bind must be called.
		/// </summary>
		protected override void OnCreateControl()
		{
			ViewGeneric.EnableUIClasses(this);
			if (DesignMode || onChange == null)
			{
				return;
			}
			busy = true;
			try
			{
				AttachForm(this);
			}
			finally
			{
				busy = false;
			}
		}

		/// <summary>
		/// Unit strings are merged key by key, but unitScales is replaced by the caller's
		/// dictionary itself.
		/// </summary>
		public static void ResetUnits(Dictionary<string, string> unitStrings, Dictionary<object, double> unitScales)
		{
			foreach (KeyValuePair<string, string> current in unitStrings)
			{
				UIDataInterface.unitStrings[current.Key] = current.Value;
			}
			UIDataInterface.unitScales = unitScales;
		}

		public void ShowUnits()
		{
			foreach (UIDataInterface.UnitLabel current in unitLabels)
			{
				// Every unit key found in a caption must be present in unitStrings, or the
				// dictionary indexer throws.
				current.control.Text = string.Format(current.template, unitStrings[current.unitKey]);
			}
			foreach (UIDataInterface.UnitSpinEdit current2 in unitSpinEdits)
			{
				if (!string.IsNullOrEmpty(current2.control.unit))
				{
					// The spin edit's unit is the key into unitScales for its precision,
					// increment and bounds.
					int num = ViewData.GetDecimalPlaces(current2.control, current2.control.unit, UIDataInterface.unitScales, false);
					if (!ViewData.IsCountFormat(num))
					{
						current2.control.Properties.DisplayFormat.FormatType = FormatType.Numeric;
						// For example, 2 decimal places gives the mask "0.00".
						current2.control.Properties.Mask.EditMask = "0." + new string('0', num);
						current2.control.Properties.Mask.UseMaskAsDisplayFormat = true;
						// The increment is one unit scaled. A scale of 0.1 gives steps of 0.1.
						current2.control.Properties.Increment = (decimal)(1.0 * UIDataInterface.unitScales[current2.control.unit]);
						if (current2.HasRange)
						{
							if (busy)
							{
								ViewData.SuppressFormatNotify(current2.control);
							}
							try
							{
								// The bounds saved at binding are scaled each time, so repeated
								// calls don't compound. For example, 0..100 with a scale of 10
								// becomes 0..1000.
								current2.control.Properties.MinValue = (decimal)(current2.minValue * UIDataInterface.unitScales[current2.control.unit]);
								current2.control.Properties.MaxValue = (decimal)(current2.maxValue * UIDataInterface.unitScales[current2.control.unit]);
							}
							finally
							{
								if (busy)
								{
									ViewData.ActivateFormatNotify(current2.control);
								}
							}
						}
					}
				}
			}
		}

		public void Bind()
		{
			busy = true;
			try
			{
				AttachForm(this);
			}
			finally
			{
				busy = false;
			}
		}

		private void AttachForm(Control c)
		{
			unitLabels.Clear();
			unitSpinEdits.Clear();
			IEnumerator<Control> enumerator = ControlUti.EnumControls<Control>(c, true).GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					Control current = enumerator.Current;
					if (current is IRWDataField)
					{
						IRWDataField rWDataField = current as IRWDataField;
						// A field is taken when either table name is empty, when the names are
						// equal, or when the field's table is a child. TableName "Order" accepts
						// "Order.Lines" but not "OrderLines".
						if (rWDataField != null && (string.IsNullOrEmpty(TableName) || string.IsNullOrEmpty(rWDataField.TableName) || string.Equals(rWDataField.TableName, TableName) || rWDataField.TableName.StartsWith(TableName + ".")))
						{
							current.Enter += new EventHandler(CurrentTyped);
							current.TextChanged += new EventHandler(OnKeyPress);
							dataFields.Add(rWDataField);
						}
					}
					// A caption like "Width [mm]" gives template "Width [{0}]" and key "mm".
					// A caption with "[" but no "]" after it has no unit.
					int num = current.Text == null ? -1 : current.Text.IndexOf("[");
					int num2 = num < 0 ? -1 : current.Text.IndexOf("]", num + 1);
					if (num2 >= 0)
					{
						string textForUnits = current.Text.Substring(0, num) + "[{0}]" + current.Text.Substring(num2 + 1);
						string text = current.Text.Substring(num + 1, num2 - num - 1);
						unitLabels.Add(new UIDataInterface.UnitLabel
						{
							control = current,
							template = textForUnits,
							unitKey = text
						});
					}
					SpinEdit spinEdit = current as SpinEdit;
					if (spinEdit != null)
					{
						unitSpinEdits.Add(new UIDataInterface.UnitSpinEdit
						{
							control = spinEdit,
							minValue = (double)spinEdit.Properties.MinValue,
							maxValue = (double)spinEdit.Properties.MaxValue
						});
					}
				}
			}
			finally
			{
				if (enumerator != null)
				{
					enumerator.Dispose();
				}
			}
			// The timer is created only once, so its interval keeps the Delay from the first bind.
			// Later Delay changes only move the idle threshold checked in OnTimerTick.
			if (deferredOnChangeTimer == null)
			{
				Timer timer = new Timer();
				Timer timer2 = timer;
				timer2.Interval = Delay;
				deferredOnChangeTimer = timer2;
				deferredOnChangeTimer.Tick += new EventHandler(OnTimerTick);
				deferredOnChangeTimer.Start();
				Disposed += (sender, e) => deferredOnChangeTimer.Dispose();
			}
			ViewGeneric.DisableUIClasses(this);
		}

		/// <summary>
		/// Entering any bound field flushes a change still pending from the field edited before.
		/// </summary>
		private void CurrentTyped(object sender, EventArgs e)
		{
			if (lastControlTyped == null)
			{
				return;
			}
			SendOnChange();
		}

		/// <summary>
		/// Ticks every Delay milliseconds and sends only after more than Delay of idle time. With
		/// 500, a change is reported about 500 to 1000 ms after the last keystroke.
		/// </summary>
		private void OnTimerTick(object sender, EventArgs e)
		{
			if (lastControlTyped != null)
			{
				TimeSpan timeSpan = DateTime.Now - lastTyped;
				if (timeSpan.TotalMilliseconds > Delay)
				{
					SendOnChange();
				}
			}
		}

		private void SendOnChange()
		{
			if (lastControlTyped == null)
			{
				return;
			}
			// OnKeyPress reads this flag so that fields changed by a handler don't trigger a
			// nested send.
			sendingChange = true;
			try
			{
				if (onChange != null)
				{
					onChange(this, new UIDataInterface.OnChangeArgs
					{
						control = lastControlTyped,
						fieldName = lastControlTyped.FieldName,
						tableName = lastControlTyped.TableName
					});
				}
			}
			finally
			{
				sendingChange = false;
			}
			// Cleared after the handler returns, so an edit made by a handler during the send is
			// dropped and not reported.
			lastControlTyped = null;
		}

		private void OnKeyPress(object sender, EventArgs a)
		{
			if (lastControlTyped != null)
			{
				// A change in a different field first reports the pending one. Repeated changes in
				// the same field only refresh the timestamp.
				if (lastControlTyped != sender && !sendingChange)
				{
					SendOnChange();
				}
			}
			lastTyped = DateTime.Now;
			// Only one field is pending at a time, and a sender that isn't an IRWDataField leaves
			// none pending.
			lastControlTyped = (sender as IRWDataField);
		}

		public event UIDataInterface.OnChangeHandler OnChange
		{
			add
			{
				onChange = (UIDataInterface.OnChangeHandler)Delegate.Combine(onChange, value);
			}
			remove
			{
				onChange = (UIDataInterface.OnChangeHandler)Delegate.Remove(onChange, value);
			}
		}
	}
}
