// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.Content;
using Android.Runtime;

namespace Android.Locations
{
	/// <summary>
	/// No geocoding service is installed: every lookup finds no address.
	/// </summary>
	[Register ("android/location/Geocoder", DoNotGenerateAcw = true)]
	public sealed class Geocoder : Java.Lang.Object
	{
		public Geocoder (Context context)
		{
		}

		public Task<IList<Address>> GetFromLocationAsync (double latitude, double longitude, int maxResults)
		{
			return Task.FromResult<IList<Address>> (new List<Address> ());
		}
	}
}
