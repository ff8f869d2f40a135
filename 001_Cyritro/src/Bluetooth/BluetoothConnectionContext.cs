using Cyritro.Services;

namespace Cyritro.Bluetooth
{
    public class BluetoothConnectionContext<T> : BluetoothChannel
        where T : BluetoothBaseService
    {
        ServiceConnection<T> bluetoothConnectionService;
        public BluetoothConnectionContext(int channel, string channelName) : base(channel, channelName)
        { }
        /// <summary>
        /// Creates a connection for service type T, attaches the connected handler, and only then
        /// binds, so the handler is in place before any connection is reported.
        /// </summary>
        public virtual void Start() 
        {
            bluetoothConnectionService = new ServiceConnection<T>(null);
            bluetoothConnectionService.ServiceConnected += (s) =>
            {
                Evteza.Diagnostics.Logger.Debug(this, s.Binder.IsBound ? "connected" : "disconnected");
                if (s.Binder.IsBound)
                {
                    // Only when bound: registers the service under this channel's name, stores it
                    // in Service, initializes it with this channel, and then calls
                    // InitDeviceChannel, in that order.
                    Evteza.ServiceContainer.AddService<IBluetoothDeviceService>(
                        this.channelName,
                        this.Service = (IBluetoothDeviceService)s.Binder.Service
                        );
                    ((BluetoothBaseService)s.Binder.Service).Initialize(this);
                    InitDeviceChannel();               
                }
            };
            bluetoothConnectionService.BindService();
        }
        public override void Stop()
        {
            // Service is set only by a bound connection, so before that Stop does nothing.
            if (this.Service != null)
            {
                base.Stop();
                bluetoothConnectionService.UnbindService();
            }
        }
    }
}
