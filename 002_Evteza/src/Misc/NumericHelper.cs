/*
 * Converts between numbers and strings without depending on the current culture. Each To* parser
 * first tries the invariant culture with every NumberStyles flag except thousands grouping. If
 * that fails and the current culture uses a different decimal separator, it swaps that separator
 * for the invariant one and parses again. Otherwise it returns the caller's default. The ToString
 * overloads always format with the invariant culture, so their output is the form the parsers
 * accept on the first try.
 */
using System;
using System.Globalization;
using System.Linq;

namespace Evteza.Misc
{
	public class NumericHelper
	{
		public static decimal ToDecimal(string value, decimal defaultValue = 0)
		{
			var ret = defaultValue;
			// TryParse writes 0 to ret on failure, so defaultValue is restored before the fallback
			// branch runs.
			if (!decimal.TryParse(value, NumberStyles.Any & ~NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out ret))
			{
				ret = defaultValue;
				// The fallback runs only when the current culture's decimal separator differs from
				// the invariant '.'. For example, with ',' as the current separator, "1,5" fails
				// the first parse because thousands grouping is excluded, then becomes "1.5" and
				// yields 1.5. Under a '.' culture the same input returns defaultValue.
				if (!string.IsNullOrEmpty(value) && (CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator != CultureInfo.InvariantCulture.NumberFormat.NumberDecimalSeparator))
				{
					if (value.Contains(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator))
					{
						value = value.Replace(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator, CultureInfo.InvariantCulture.NumberFormat.NumberDecimalSeparator);
						// This step uses Parse rather than TryParse, so a string that still does
						// not parse after the swap throws instead of returning defaultValue.
						ret = decimal.Parse(value, CultureInfo.InvariantCulture);
					}
				}
			}
			return ret;
		}

		public static double ToDouble(string value, double defaultValue = 0)
		{
			var ret = defaultValue;
			// Same two-step scheme as ToDecimal, producing a double.
			if (!double.TryParse(value, NumberStyles.Any & ~NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out ret))
			{
				ret = defaultValue;
				if (!string.IsNullOrEmpty(value) && (CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator != CultureInfo.InvariantCulture.NumberFormat.NumberDecimalSeparator))
				{
					if (value.Contains(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator))
					{
						value = value.Replace(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator, CultureInfo.InvariantCulture.NumberFormat.NumberDecimalSeparator);
						ret = double.Parse(value, CultureInfo.InvariantCulture);
					}
				}
			}
			return ret;
		}

		public static float ToFloat(string value, float defaultValue = 0)
		{
			var ret = defaultValue;
			// Same two-step scheme, producing a float.
			if (!float.TryParse(value, NumberStyles.Any & ~NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out ret))
			{
				ret = defaultValue;
				if (!string.IsNullOrEmpty(value) && (CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator != CultureInfo.InvariantCulture.NumberFormat.NumberDecimalSeparator))
				{
					if (value.Contains(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator))
					{
						value = value.Replace(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator, CultureInfo.InvariantCulture.NumberFormat.NumberDecimalSeparator);
						ret = float.Parse(value, CultureInfo.InvariantCulture);
					}
				}
			}
			return ret;
		}

		public static string ToString(decimal value)
		{
			return value.ToString(CultureInfo.InvariantCulture);
		}

		public static string ToString(decimal value, string format)
		{
			return value.ToString(format, CultureInfo.InvariantCulture);
		}

		public static string ToString(double value)
		{
			return value.ToString(CultureInfo.InvariantCulture);
		}

		public static string ToString(double value, string format)
		{
			return value.ToString(format, CultureInfo.InvariantCulture);
		}

		public static string ToString(float value)
		{
			return value.ToString(CultureInfo.InvariantCulture);
		}

		public static string ToString(float value, string format)
		{
			return value.ToString(format, CultureInfo.InvariantCulture);
		}
	}
}
