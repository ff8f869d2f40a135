using System.Globalization;

namespace Evteza
{
    public static class StringExtension
    {
        /// <summary>
        /// string.Format with the invariant culture, so decimals always use '.'.
        /// </summary>
        public static string Format(this string format, params object[] args)
        {
            return string.Format(CultureInfo.InvariantCulture, format, args);
        }
    }
}
