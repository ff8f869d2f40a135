/*
 * Gives a Bluetooth device service a settable acceptor of object data.
 */
using Evteza.Text;

namespace Cyritro.Bluetooth
{
    public interface IBluetoothBaseDeviceService
    {
        IDataAcceptor<object> Acceptor { get; set; }
    }
}
