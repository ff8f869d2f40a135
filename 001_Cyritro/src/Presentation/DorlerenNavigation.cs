/*
 * Bridges the app's navigation contract to the Dorleren fleet navigation API. Map, page and
 * routing requests become provider calls, and route, motion, arrival and position queries read
 * straight from the provider singleton. The constructor builds a DorlerenProvider, registers it in
 * the ServiceContainer and creates a NotificationReceiver. Initialize then starts binding the
 * service, and ShutDown releases the receiver before unbinding. Coordinates cross this boundary as
 * semicircles and are converted to and from degrees here, while speed limits arrive through
 * UpdateSpeed from the receiver.
 */
using System;
using System.Linq;

using Android.Content;
using Android.OS;

using Com.Dorleren.Android.Fleet.Api;
using Cyritro.Misc;
using Cyritro.Service;
using Cyritro.Service.NavAPI;
using Evteza;
using Android.App;
using System.Runtime;
using Android.Util;
using Cyritro.Locations;

namespace Cyritro.Presentation
{
    /// <summary>
    /// Adapts the Dorleren fleet NavigationProvider to the app's Navigation contract; position,
    /// arrival time and speed limit come from the provider, and the speed limit is pushed in by
    /// NotificationReceiver.
    /// </summary>
    public class DorlerenNavigation : Cyritro.Service.NavAPI.Navigation
    {
        private readonly DorlerenProvider provider;
        private NotificationReceiver dorlerenReceiver;

        /// <summary>
        /// Exposes the library singleton under the type's own name, so every NavigationProvider
        /// call in this class goes to the same shared instance.
        /// </summary>
        public static NavigationProvider NavigationProvider
        {
            get
            {
                return NavigationProvider.Instance;
            }
        }

        public DorlerenNavigation()
        {
            var application = ServiceContainer.GetService<Application>();
            // Registered in the container so other code can look up the same provider that this
            // instance starts and stops.
            provider = new DorlerenProvider(this, application);
            ServiceContainer.AddService(provider);
            
            dorlerenReceiver = new NotificationReceiver(this, application);
        }

        public override void Initialize(object args)
        {
            // args is ignored; this only starts the bind, and readiness is reported later through
            // the provider's connection callback.
            provider.Start();
        }

        public override void ShutDown()
        {
            // ShutDown undoes the constructor and Initialize in turn: first the receiver that was
            // registered, then the binding that Start opened.
            dorlerenReceiver.Dispose();
            provider.Stop();
        }

        public override bool ShowMap(IRouteTo routeTo, bool go)
        {
            // The target arrives in degrees, while the provider works in semicircle coordinates.
            var point = new SemicirclePoint(
                SemicirclePoint.DegreesToSemicircles(routeTo.Latitude),
                SemicirclePoint.DegreesToSemicircles(routeTo.Longitude));
            try
            {
                if (go)
                {
                    // 7-series devices get the two-argument StartNavigation overload with true;
                    // other devices use the one-argument form.
                    if(ServiceContainer.GetService<DeviceInfo>().IsDorleren7Series())
                        NavigationProvider.StartNavigation(point, true);
                    else
                        NavigationProvider.StartNavigation(point);
                }
                else
                {
                    NavigationProvider.ShowLocation(point);
                }
                // Reached only if the provider call did not throw; a RemoteException returns false
                // and leaves IsMapActive as it was.
                IsMapActive = true;
                return true;
            }
            catch (Android.OS.RemoteException)
            {
                return false;
            }
        }

        public override void ShowPage(ScreenCode code)
        {
            // Nothing is shown, and no message is given, while the service is not connected.
            if (!provider.IsConnected)
                return;
            PageIdentifier pageId;
            switch (code)
            {
            case ScreenCode.Map:    pageId = PageIdentifier.PageNavMap; break;
            case ScreenCode.Goto:    pageId = PageIdentifier.PageNavWhereTo; break;
            case ScreenCode.Preferences: pageId = PageIdentifier.PageSettingsMain; break;
            // Screen codes without a Dorleren page are ignored silently.
            default:
                return;
            }

            try
            {
                // A false result means the page was not shown; that case gets a toast instead of
                // setting IsMapActive, and exceptions leave IsMapActive unchanged too.
                if (NavigationProvider.ShowPage(pageId))
                {
                    IsMapActive = true;
                    return;
                }

                Android.Widget.Toast.MakeText(provider.Context, "Can not be shown. Currently not supported.", Android.Widget.ToastLength.Long).Show();

                return;
            }
            catch (Java.Lang.UnsatisfiedLinkError)
            {
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Read-through to the provider; assignments are ignored, so the value always reflects the
        /// service's own state.
        /// </summary>
        public override bool HasRoute { get => NavigationProvider.IsNavigating; set { } }

        public override bool IsMoving { get => NavigationProvider.IsMoving; set { } }

        /// <summary>
        /// Seconds until arrival: the provider's arrival time in milliseconds becomes seconds, and
        /// the current epoch seconds are subtracted. For example, an arrival 90 s ahead gives 90,
        /// and a past arrival is clamped to 0. Any exception also yields 0.
        /// </summary>
        public override int TimeToGo
        {
            get
            {
                var timeToGo = 0;
                try
                {
                    var arrivalTime = (int) (NavigationProvider.ArrivalTimeMillis/1000);
                    timeToGo = arrivalTime - CurrentTime1970;
                    timeToGo = Math.Max(0, timeToGo);
                }
                catch
                {
                    
                }
                return timeToGo;
            }
            set { }
        }

        /// <summary>
        /// Tick1970 is the DateTime tick count at the Unix epoch, and TickFactor is the number of
        /// 100-nanosecond ticks in a second, so CurrentTime1970 is whole UTC seconds since the
        /// epoch, truncated to int.
        /// </summary>
        private const long Tick1970 = 621355968000000000;
        private const long TickFactor = 10000000;
        private int CurrentTime1970
        {
            get
            {
                long utcTime = (long)((DateTime.UtcNow.Ticks - Tick1970) / TickFactor);
                return (int)utcTime;
            }
        }

        public override void GetPosition(IGpsPosition gpsPosition)
        {
            // CurrentLocation holds semicircles, which are converted back to degrees before being
            // handed to the caller's position object.
            var location = NavigationProvider.CurrentLocation;
            gpsPosition.SetPosition(
                    SemicirclePoint.SemicirclesToDegrees(location.Latitude),
                    SemicirclePoint.SemicirclesToDegrees(location.Longitude));
        }

        public override bool EnabledSpeedNotification
        {
            get
            {
                return NavigationProvider.NotifySpeedLimitChangeEnabled;
            }

            set
            {
                try
                {
                    // A failed assignment is logged as a warning and not rethrown, so callers only
                    // learn of it by reading the property back.
                    NavigationProvider.NotifySpeedLimitChangeEnabled = value;
                }
                catch (Exception e)
                {
                    Evteza.Diagnostics.Logger.Warn(this, e);
                }
            }
        }

        internal void UpdateSpeed(float mpsSpeed)
        {
            // Converts the pushed limit from metres per second to km/h and rounds to the nearest
            // integer. For example, 13.9 m/s becomes 50.04 and then 50, and a limit of 0 sets
            // RoadSpeedLimit to 0.
            RoadSpeedLimit = System.Convert.ToInt32(mpsSpeed * 3.6f);
        }
    }
}
