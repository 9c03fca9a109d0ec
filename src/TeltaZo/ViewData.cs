using System.Collections.Generic;
using System.Windows.Forms;

namespace TeltaZo
{
	/// <summary>
	/// Number formats of the numeric fields of a view, in the units of the scale tables.
	/// </summary>
	public static class ViewData
	{
		/// <summary>
		/// The decimals a numeric field shows once its values are scaled by the factor unitScales
		/// holds for unitKey (see DaltaraUti.ScaledDecimals); a field with no decimals of its own
		/// gives Defs.Null.
		/// </summary>
		public static int GetDecimalPlaces(Control control, object unitKey, Dictionary<object, double> unitScales, bool allowNegative)
		{
			int decimals = control is INumericField field ? field.decimalsCount : (int)Defs.Null;
			if (Defs.IsNull(decimals) || unitScales == null || unitKey == null || !unitScales.TryGetValue(unitKey, out double scale)) return decimals;
			return DaltaraUti.ScaledDecimals(decimals, scale, allowNegative);
		}

		/// <summary>
		/// True for the decimals of a plain count (Defs.Null: no unit, no decimals), whose format
		/// is left as it is.
		/// </summary>
		public static bool IsCountFormat(int decimals)
		{
			return Defs.IsNull(decimals);
		}

		/// <summary>
		/// Holds back the change event a format or range change would raise in the field.
		/// </summary>
		public static void SuppressFormatNotify(Control control)
		{
			(control as ICanSuspendChangeEvent)?.SuspendChangedEvent();
		}

		public static void ActivateFormatNotify(Control control)
		{
			(control as ICanSuspendChangeEvent)?.ResumeChangedEvent();
		}
	}
}
