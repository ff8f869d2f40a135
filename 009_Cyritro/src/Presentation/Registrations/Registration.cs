/*
 * Holds the settings for one server: name, numeric id, sender id, URL name, and four service
 * settings. The constructor applies the production settings, and the chainable InitFor methods
 * overwrite them for other server groups.
 */
using Cyritro.Language;
using Evteza;
using Evteza.Diagnostics;
using Cyritro.RunTime;
namespace Cyritro.Presentation.Registrations {
	public class Registration {
		/// <summary>
		/// Production values are applied here, so a Registration built without an InitFor call
		/// keeps them.
		/// </summary>
		public Registration (string name, int serverId, string sentId, string urlName)
		{
			Name = name;
			ServerId = serverId;
			SentId = sentId;
			UrlName = urlName;
			InitForProdServer ();
		}

		/// <summary>
		/// Each InitFor method overwrites the same four settings, always leaves DatabaseURL empty,
		/// and returns this, so it can be chained right after the constructor.
		/// </summary>
		public Registration InitForGOServers ()
		{
			ApiKey = "YOUR_GO_FIREBASE_API_KEY";
			ApplicationId = "YOUR_GO_FIREBASE_APP_ID";
			StorageBucket = "YOUR_GO_STORAGE_BUCKET";
			DatabaseURL = string.Empty;
			return this;
		}

		public Registration InitForDevServer ()
		{
			ApiKey = "YOUR_DEV_FIREBASE_API_KEY";
			ApplicationId = "YOUR_DEV_FIREBASE_APP_ID";
			StorageBucket = "YOUR_DEV_STORAGE_BUCKET";
			DatabaseURL = string.Empty;
			return this;
		}

		public Registration InitForProdServer ()
		{
			ApiKey = "YOUR_PROD_FIREBASE_API_KEY";
			ApplicationId = "YOUR_PROD_FIREBASE_APP_ID";
			StorageBucket = "YOUR_PROD_STORAGE_BUCKET";
			DatabaseURL = string.Empty;
			return this;
		}


		public string Name { get; set; }
		public int ServerId { get; set; }
		public string SentId { get; set; }
		public string UrlName { get; set; }
		public string ApiKey { get; set; }
		public string ApplicationId { get; set; }
		public string StorageBucket { get; set; }
		public string DatabaseURL { get; set; }
	}
}
