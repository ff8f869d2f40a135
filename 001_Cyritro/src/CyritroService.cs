/*
 * Sticky background service that, while it exists, watches connectivity and passes GPS fixes to
 * the text message sender. OnCreate registers a connectivity monitor and creates a GPS listener
 * whose callback forwards latitude and longitude. OnDestroy unregisters the monitor and stops the
 * location service. Binding returns a binder that wraps this service.
 */
using System;

using Android.App;
using Android.Content;
using Android.Net;
using Android.OS;
using Android.Util;
using Android.Locations;
using Cyritro.Misc;
using Cyritro.Service;
using Cyritro.Services;
using Cyritro.RunTime;
using Cyritro.Presentation;
using Cyritro.Theme;
using Cyritro.Locations;
using Cyritro.Service.Messaging;
using Cyritro.Views;

using Evteza;
using Evteza.Diagnostics;
using Evteza.Text;
using Evteza.RunTime;

namespace Cyritro
{
	[Android.App.Service]
	[IntentFilter(new String[] {"com.xamarin.BareLocation"})]
	public class CyritroService : Android.App.Service
	{
		const string TAG = "CyritroService";

		LocationManager locationManager;
		GpsStateListener gpsListener;
		Application application;

        Cyritro.Misc.ConnectivityMonitor connectivityMonitor;

        public override Android.OS.IBinder OnBind(Intent intent)
		{
			Logger.Debug(TAG, "OnBind() - bound to CyritroService");
			return new ServiceBinder<CyritroService>(this);
		}

		public override void OnCreate()
		{
			base.OnCreate();

            Logger.Debug(TAG, "OnCreate");
            connectivityMonitor = new ConnectivityMonitor();
            connectivityMonitor.Register(this);

            // The location manager comes from the application registered in ServiceContainer, so
            // that registration must exist before the service is created.
            application = ServiceContainer.GetService<Android.App.Application>();

            locationManager = application.GetSystemService(Context.LocationService) as LocationManager;

            this.gpsListener = new GpsStateListener(this.locationManager, (lat, lon) => { AsyncTextMessageSender.UpdateLocation(lat, lon); });
        }

		public override void OnDestroy()
		{
			Logger.Debug(TAG, "OnDestroy");

            connectivityMonitor.Unregister(this);

            // The GPS listener is stopped only if a location manager was obtained in OnCreate.
            if (this.locationManager != null)
			{
				this.gpsListener.StopLocationService();
				this.locationManager = null;
			}

			this.locationManager = null;

			base.OnDestroy();
		}

		public override StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId)
		{
            try
            {
                Logger.Debug(TAG, "Received start id " + startId + ": " + intent);
            }
            catch (Exception)
            {
            }
			// Sticky asks the system to recreate the service after it is killed, which then calls
			// OnStartCommand again, possibly with a null intent.
			return StartCommandResult.Sticky;
		}
    }
}
