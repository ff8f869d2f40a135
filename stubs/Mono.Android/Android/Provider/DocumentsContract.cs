// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
// Document URIs: content://AUTHORITY/document/DOCUMENT_ID.
using Android.Content;

namespace Android.Provider
{
	public sealed class DocumentsContract : Java.Lang.Object
	{
		static string [] Segments (Android.Net.Uri uri) => uri?.Path?.Split (new [] { '/' }, System.StringSplitOptions.RemoveEmptyEntries);

		public static bool IsDocumentUri (Context context, Android.Net.Uri uri)
		{
			var segments = Segments (uri);
			// Unlike Android, the context goes unused and tree/ID/document/ID URIs are rejected.
			return uri != null && uri.Scheme == "content" && segments != null && segments.Length == 2 && segments [0] == "document";
		}

		public static string GetDocumentId (Android.Net.Uri documentUri)
		{
			if (!IsDocumentUri (null, documentUri))
				throw new Java.Lang.IllegalArgumentException ("Invalid URI: " + documentUri);
			return Segments (documentUri) [1];
		}
	}
}
