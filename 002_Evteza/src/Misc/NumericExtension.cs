namespace Evteza.Misc
{
	public static class NumericExtension
	{
		/// <summary>
		/// Parses as NumericHelper.ToDouble does; an unreadable value gives 0.
		/// </summary>
		public static double ToDouble(this string value)
		{
			return NumericHelper.ToDouble(value);
		}
	}
}
