/*
 * Holds shared Bluetooth constants, including the state-change key used for both popups and
 * broadcasts.
 */
namespace Cyritro.Bluetooth
{
    public class BluetoothConstants
    {
        public const int ReConnectPeriod = 60;
        public const string BtStateChanged = "bt.state.changed";
        public const string BtToast = "bt.toast";
    }
}
