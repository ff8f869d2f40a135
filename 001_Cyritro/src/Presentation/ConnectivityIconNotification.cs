/*
 * Keeps ongoing status-bar notifications in step with connectivity: one for the modem state, and
 * one while satellite mode is on. A singleton timer compares EnvMessage's message counter on each
 * tick and marks the link down when the count has not moved. Port, USB and Bluetooth flags from
 * the state service also mark it down when they turn false. Going down sets EnvMessage's modem to
 * HaloOffline, and each ModemStateChanged event replaces ModemState, which reposts the modem
 * notification with that state's icon and status text.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Cyritro.Views;
using Evteza;
using Evteza.Client.Hub;
using Evteza.Diagnostics;
using System;

namespace Cyritro.Presentation
{
    public class ConnectivityIconNotification : UITimer
    {
        /// <summary>
        /// Distinct ids let each notification be posted, replaced or cancelled without touching the
        /// others, because Notify with a used id replaces that notification.
        /// </summary>
        private const int SatelliteIconNotificationId = 3764;
        private const int IconNotificationId = 3765;
        private const int ELDDiagIconNotificationId = 3766;
        private const int MonitoringPeriod = 20;
        
        private readonly BoolState satelliteConnectivityState;
        private readonly BoolState dorlerenPortAvailability;
        private readonly BoolState usbConnectionAvailability;
        private readonly BoolState bluetoothConnectionAvailability;
        private readonly string title;

        public static readonly ConnectivityIconNotification This = new ConnectivityIconNotification();
        /// <summary>
        /// Message count seen on the previous tick; it is compared with the current count to tell
        /// whether traffic arrived during the last period.
        /// </summary>
        private int countOfEnvMessage;
        private bool connected;

        private ConnectivityIconNotification() : base(MonitoringPeriod)
        {
            Start = true;

            satelliteConnectivityState = StateService.This.Find<BoolState>("satellite.connectivity");
            satelliteConnectivityState.StateChanged += s => OnUpdateSatelliteIcon(s);
            // The satellite notification is set from the current value at once, not only on later
            // changes.
            OnUpdateSatelliteIcon(satelliteConnectivityState.Value);

            dorlerenPortAvailability = StateService.This.Find<BoolState>("dorleren.port.availability");
            dorlerenPortAvailability.StateChanged += s => OnUpdateDorlerenPortAvailability(s);

            usbConnectionAvailability = StateService.This.Find<BoolState>("usb.connect");
            usbConnectionAvailability.StateChanged += s => OnUpdateUsbConnectionAvailability(s);

            bluetoothConnectionAvailability = StateService.This.Find<BoolState>("bt.state.changed");
            bluetoothConnectionAvailability.StateChanged += s => OnUpdateBluetoothConnectionAvailability(s);

            countOfEnvMessage = EnvMessage.This.CountOfEnvMessage;
            // This assigns the field, not the property, so no modem notification is posted here;
            // the first one appears when ModemStateChanged fires.
            modemState = new ModemState();
            EnvMessage.This.ModemStateChanged += t => ModemState = new ModemState(); 

            Online = StateService.This.Find<BoolState>("online");
            var app = ServiceContainer.GetService<Android.App.Application>() as CyritroApplication;
            var dev = app.DeviceInfo;
            title = string.Format("{0} {1}", app.GetString(Resource.String.app_name), dev.Version);
        }

        public BoolState Online { get; private set; }

        /// <summary>
        /// Write-only. Only a change of value acts, and only a change to false does anything: it
        /// pushes HaloOffline to EnvMessage, so repeated false writes from several sources set the
        /// modem once.
        /// </summary>
        public bool Connected {
            set
            {
                if (connected == value)
                    return;
                connected = value;
                if (!connected)
                    EnvMessage.This.Modem = EnvMessage.ModemState.HaloOffline;
            }
        }

        ModemState modemState;

        private ModemState ModemState {
            get => modemState; 
            set {
                // An equal value does not repost; a different one updates the modem notification
                // at once.
                if (modemState == value)
                    return;
                modemState = value;
                UpdateIcon(); 
            }
        }

        protected override void OnAction()
        {
            base.OnAction();
            // Example: a count of 12 on the last tick and 15 now gives true; 15 again on the next
            // tick gives false, which sends HaloOffline.
            Connected = countOfEnvMessage != EnvMessage.This.CountOfEnvMessage;
            countOfEnvMessage = EnvMessage.This.CountOfEnvMessage;
        }

        private void clearNotification(int notificationId)
        {
            NotificationManager notificationManager = Application.Context.GetSystemService("notification") as NotificationManager;
            notificationManager.Cancel(notificationId);
        }

        public void CancelAll()
        {
            // Turns the timer off, then removes every notification this app has posted, including
            // the satellite and modem ones.
            Start = false;
            NotificationManager notificationManager = Application.Context.GetSystemService("notification") as NotificationManager;
            notificationManager.CancelAll();
        }

        private void BuildNotification(int notificationId, string title, int iconId, string text = "")
        {
            PackageManager pm = Application.Context.PackageManager;
            var notificationIntent = pm.GetLaunchIntentForPackage(Application.Context.PackageName);
            PendingIntent contentIntent = PendingIntent.GetActivity(Android.App.Application.Context, 0, notificationIntent, PendingIntentFlags.UpdateCurrent);

            Notification.Builder builder = new Notification.Builder(Android.App.Application.Context);

            builder.SetContentIntent(contentIntent)
                .SetContentTitle(title)
                .SetContentText(text)
                .SetUsesChronometer(false)
                .SetSmallIcon(iconId);
            NotificationManager notificationManager = Application.Context.GetSystemService("notification") as NotificationManager;

            // From Android 8 a notification needs a channel. Low importance keeps it silent, and
            // the same channel id is reused on every post.
            if (BuildVersionCodes.O <= Build.VERSION.SdkInt)
            {
                var importance = NotificationImportance.Low;
                string channelName = Application.Context.GetString(Resource.String.notification_channel_undeliverde_Messages);
                NotificationChannel channel = new NotificationChannel("com.example.hobbes.fleetapp.notification.channel.id.connectivity", channelName, importance);
                channel.SetShowBadge(false);
                notificationManager.CreateNotificationChannel(channel);

                builder.SetChannelId("com.example.hobbes.fleetapp.notification.channel.id.connectivity");
            }

            var notification = builder.Build();
            // Ongoing and NoClear keep the user from swiping or clearing these notifications, so
            // only Cancel or CancelAll removes them.
            notification.Flags |= NotificationFlags.OngoingEvent | NotificationFlags.NoClear;

            notificationManager.Notify(notificationId, notification);
        }

        public void UpdateIcon()
        {
            BuildNotification(IconNotificationId, title, ModemState.IconId, ModemState.Status);
        }

        private void OnUpdateSatelliteIcon(bool satelliteEnabled)
        {
            if (satelliteEnabled)
            {
                BuildNotification(SatelliteIconNotificationId, "Satellite Mode", Resource.Mipmap.Satellite);
            }
            else
            {
                NotificationManager notificationManager = Application.Context.GetSystemService("notification") as NotificationManager;
                notificationManager.Cancel(SatelliteIconNotificationId);
            }
        }

        private void OnUpdateBluetoothConnectionAvailability(bool connectionAvailable)
        {
            var deviceChannelManager = ServiceContainer.GetService<IDeviceChannelManager>();
            // A Bluetooth change counts only when the selected channel is 20 (the MonitoringPeriod
            // value) or 60; on any other channel it is ignored.
            if (deviceChannelManager.SelectedChannel.Channel != MonitoringPeriod &&
                deviceChannelManager.SelectedChannel.Channel != 60)
                return;

            if (!connectionAvailable)
                Connected = false;
        }

        private void OnUpdateUsbConnectionAvailability(bool connectionAvailable)
        {
            var deviceChannelManager = ServiceContainer.GetService<IDeviceChannelManager>();
            // A USB drop counts only when channel 50 is selected.
            if (deviceChannelManager.SelectedChannel.Channel != 50)
                return;

            if (!connectionAvailable)
                Connected = false;
        }

        private void OnUpdateDorlerenPortAvailability(bool portAvailable)
        {
            // Port loss marks the link down whatever the selected channel; port gain does nothing,
            // since only the timer tick sets Connected to true.
            if (!portAvailable)
            {
                this.Connected = false;
            }
        }
    }
}
