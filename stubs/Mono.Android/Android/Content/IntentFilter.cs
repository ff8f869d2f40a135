// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
using System.Collections.Generic;

namespace Android.Content
{
	public class IntentFilter : Java.Lang.Object
	{
		readonly List<string> actions = new List<string> ();
		readonly List<string> categories = new List<string> ();
		readonly List<string> schemes = new List<string> ();

		public IntentFilter ()
		{
		}

		public IntentFilter (string action)
		{
			AddAction (action);
		}

		public int Priority { get; set; }

		public void AddAction (string action) => actions.Add (action);

		public void AddCategory (string category) => categories.Add (category);

		public void AddDataScheme (string scheme) => schemes.Add (scheme);

		public bool HasAction (string action) => actions.Contains (action);

		public int CountActions () => actions.Count;

		public string GetAction (int index) => actions [index];

		/// <summary>An intent matches by action; a filter with data schemes takes only data of those schemes, one without takes only intents without data.</summary>
		public bool Matches (Intent intent)
		{
			if (intent.Action == null || !actions.Contains (intent.Action))
				return false;
			if (schemes.Count == 0)
				return intent.Data == null;
			return intent.Data != null && schemes.Contains (intent.Data.Scheme);
		}
	}
}
