/*
 * Single-character address codes for device kinds, as used in message headers, plus a cast of
 * DeviceKey values to int.
 */
namespace Evteza.Text.Smdp {
    public static class DeviceKind {
        public const string Server = "0";
        public const string Mdt = "1";
        public const string Conex = "2";
        public const string Qube = "3";
        public const string Dcu = "4";
        public const string Satellite = "8";
        public static int ToInt(this DeviceKey key) { return (int) key; }
    }
}
