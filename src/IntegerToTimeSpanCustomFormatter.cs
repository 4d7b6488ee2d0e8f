/*
 * Formats a count of minutes as hours and two-digit minutes; for example, 125 gives 125 / 60 = 2
 * hours and 125 - 120 = 5 minutes, which prints as "2h 05m". Null and zero both give an empty
 * string.
 */
using RaldaNo;
using System;

namespace RaldaNo.Controls
{
	public class IntegerToTimeSpanCustomFormatter : System.IFormatProvider, System.ICustomFormatter
	{
		public string Format(string format, object arg, IFormatProvider formatProvider)
		{
			int? value = arg.GetIntN();
			string str = string.Empty;
			if (value != null && value != 0)
			{
				int hours = (int)value / 60;
				int minutes = (int)value - hours * 60;

				str = string.Format("{0}h {1:d2}m", hours, minutes);
			}

			return str;
		}

		public object GetFormat(Type type)
		{
			// Returns itself for any requested type, so the object can be passed as the provider
			// to string.Format.
			return this;
		}
	}
}
