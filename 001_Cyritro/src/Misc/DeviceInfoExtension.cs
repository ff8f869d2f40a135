/*
 * Identifies device families by prefix matches on DeviceInfo.Name. Any name that begins with one
 * of the tags counts as that family.
 */
namespace Cyritro.Misc
{
    public static class DeviceInfoExtension
    {
        private const string Dorleren7xx = "gar-fleet7";
        private const string Dorleren670 = "gar-fleet 6";
        private const string LenovoTag = "len-lenovo";

        public static bool IsDorleren7Series(this DeviceInfo di) => di.Name.StartsWith(Dorleren7xx);

        public static bool IsDorleren670(this DeviceInfo di) => di.Name.StartsWith(Dorleren670);

        public static bool IsLenovo(this DeviceInfo di) => di.Name.StartsWith(LenovoTag);
    }
}
