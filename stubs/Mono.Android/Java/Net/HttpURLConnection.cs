// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
// A real HTTP GET through the host's network, made the first time the response is asked for.
using System.IO;
using System.Net;
using Android.Runtime;

namespace Java.Net
{
	[Register ("java/net/HttpURLConnection", DoNotGenerateAcw = true)]
	public class HttpURLConnection : URLConnection
	{
		readonly System.Uri uri;
		HttpWebResponse response;

		internal HttpURLConnection (System.Uri uri)
		{
			this.uri = uri;
		}

		public virtual HttpStatus ResponseCode {
			get { return (HttpStatus) (int) Response.StatusCode; }
		}

		public override Stream InputStream {
			get {
				if ((int) Response.StatusCode >= 400)
					throw new Java.IO.FileNotFoundException (uri.ToString ());
				return Response.GetResponseStream ();
			}
		}

		HttpWebResponse Response {
			get {
				if (response != null)
					return response;
				try {
					response = (HttpWebResponse) WebRequest.CreateHttp (uri).GetResponse ();
				} catch (WebException e) when (e.Response is HttpWebResponse) {
					response = (HttpWebResponse) e.Response;
				} catch (WebException e) {
					throw new Java.IO.IOException (e.Message);
				}
				return response;
			}
		}

		public virtual void Disconnect ()
		{
			if (response != null)
				response.Dispose ();
		}
	}
}
