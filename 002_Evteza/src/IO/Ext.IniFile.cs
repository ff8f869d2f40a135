using Evteza.IO;
using Evteza.Misc;


namespace Evteza.IO
{
  public static class IOExtensions
  {
    public static double GetDouble(this IniSector sector, string key, double defaultValue = 0.0)
    {
      // A missing key gives an empty string, which NumericHelper then handles with the default.
      return NumericHelper.ToDouble(sector.GetValue(key, string.Empty), defaultValue);
    }
    public static float GetFloat(this IniSector sector, string key, float defaultValue = 0.0f)
    {
      return (float)NumericHelper.ToDouble(sector.GetValue(key, string.Empty), defaultValue);
    }
  }
}
