/*
 * Builds a text address for the last known GPS place. It takes the place from the ILastPlace
 * service and asks the Android Geocoder for one match. It joins the address lines after the
 * coordinates, separated by slashes. Any failure returns zero coordinates with a localized
 * no-location message instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Cyritro.Locations;
using Android.Locations;
using Android.App;

namespace Cyritro.Presentation.Messaging.Form
{
	class AddressLookup
	{
		public async Task<string> GetAddress()
		{
			try 
			{
				// Use last place from GPS
                var gps = Evteza.ServiceContainer.GetService<ILastPlace>();
				Place lastPlace = gps.LastPlace;

				// Do lookup for address
				Geocoder geocoder = new Geocoder(Application.Context);
				var addressTask = geocoder.GetFromLocationAsync(lastPlace.Latitude, lastPlace.Longitude, 1);
				var addressList = await addressTask;
				Address address = addressList[0];

				// Build address string
				List<String> addressFields = new List<string>();
				// MaxAddressLineIndex is inclusive, so the loop uses <=. It is -1 when the address
				// has no lines, which leaves the address part empty.
				for(int i = 0; i <= address.MaxAddressLineIndex; i++)
					addressFields.Add(address.GetAddressLine(i));

				// Return address string
				return string.Format("{0:F5}/{1:F5}/{2}", lastPlace.Latitude, lastPlace.Longitude, string.Join(", ", addressFields));
			}
			catch 
			{
				return string.Format("0.0/0.0/{0}", Application.Context.GetString(Cyritro.Resource.String.uiFormNoLocation));
			}
		}
	}
}
