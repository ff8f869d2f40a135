/*
 * Turns "VT2" sentences from the NMEA dispatcher into place fixes and pushes each one to the
 * registered place listener. The start and stop hooks do nothing, and the service always reports
 * itself enabled.
 */
using System;
using System.Text;

using Evteza;
using Evteza.Text;
using Evteza.Misc;
using Evteza.Net;
using Evteza.Diagnostics;

using Cyritro.Locations;

namespace Cyritro
{
	public class CarNavigation : IPlaceService
	{
        private Lazy<IPlaceListener> _placeListener;

        public CarNavigation()
		{
            // Subscribing in the constructor means fixes flow as soon as an instance exists, with
            // no call to StartLocationService needed.
            NmeaDispatcher.This["VT2"].Handler += (t, s) => Parse(s);
            // The listener is resolved from the service container on the first parsed sentence,
            // not at construction, so it only has to be registered before data arrives.
            this._placeListener = new Lazy<IPlaceListener>(() => ServiceContainer.GetService<IPlaceListener>());
        }


        const int N = 2;
        private void Parse(NmeaDataMessage nmea)
        {
            // Fields are read in a fixed order starting at index 2: latitude, longitude, bearing,
            // satellite count, speed, accuracy. The numeric helpers are given zero defaults, but
            // int.Parse throws on a malformed satellite field, and then no fix is delivered for
            // that sentence.
            int n = N;
            Place2 place = new Place2();
            place.Latitude = NumericHelper.ToDouble(nmea[n++],0.0);
            place.Longitude = NumericHelper.ToDouble(nmea[n++],0.0);
            place.Bearing = NumericHelper.ToFloat(nmea[n++],0.0f);
            place.SatellitesUsed = int.Parse(nmea[n++]);
            place.Speed = NumericHelper.ToFloat(nmea[n++],0.0f);
            place.Accuracy = NumericHelper.ToFloat(nmea[n++],0.0f);

            this._placeListener.Value.OnPlaceChanged(place);

            string c = nmea.GetString(N);
            Logger.Debug(this, c);
        }

		public bool Enabled  {
		    get { return true; }
        }

		public void StartLocationService()
		{
		}

		public void StopLocationService()
		{
		}
	}
}
