// The commands of the start host, read from standard input. Each runs on the UI looper once the
// messages due before it have run, and the next is read when the looper is idle again.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using Android.App;
using Android.Content.Res;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace DroidHost
{
	public sealed class Commands
	{
		public const string Help =
			"commands: screen | tap ID | item ID N | type ID TEXT | menu [ID] | back | wait MS | quit\n" +
			"  ID is a view's (or menu item's) id name from the app's Resource.Id; tap also takes a view's text.";

		readonly Handler main;

		public Commands (Handler main)
		{
			this.main = main;
		}

		public void ReadInput ()
		{
			WaitIdle ();
			string line;
			while ((line = Console.In.ReadLine ()) != null) {
				line = line.Trim ();
				if (line.Length == 0 || line.StartsWith ("#"))
					continue;
				var verb = line.Split (' ') [0].ToLowerInvariant ();
				if (verb == "quit" || verb == "exit")
					break;
				if (verb == "wait") {
					int ms;
					if (!int.TryParse (line.Substring (4).Trim (), out ms))
						Console.Error.WriteLine ("wait MS: MS is a number of milliseconds");
					else
						Thread.Sleep (ms);
					WaitIdle ();
					continue;
				}
				var done = new ManualResetEventSlim ();
				main.Post (() => {
					try {
						Execute (line);
					} catch (Exception e) {
						Console.Error.WriteLine ("error: " + (e is System.Reflection.TargetInvocationException && e.InnerException != null ? e.InnerException : e));
					} finally {
						Console.Out.Flush ();
						done.Set ();
					}
				});
				done.Wait ();
				WaitIdle ();
			}
			Looper.MainLooper.Quit ();
		}

		/// <summary>Waits until the looper has no message due now (at most five seconds of steady work).</summary>
		void WaitIdle ()
		{
			var deadline = DateTime.UtcNow.AddSeconds (5);
			while (DateTime.UtcNow < deadline) {
				bool idle = false;
				var probe = new ManualResetEventSlim ();
				main.Post (() => {
					idle = Looper.MainLooper.Queue.IsIdle;
					probe.Set ();
				});
				if (!probe.Wait (TimeSpan.FromSeconds (5)))
					return;
				if (idle)
					return;
			}
		}

		/// <summary>Runs one command line on the calling thread, which must be the UI (main looper) thread.</summary>
		public void Execute (string line)
		{
			var parts = line.Split (new [] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
			string verb = parts [0].ToLowerInvariant ();
			string arg = parts.Length > 1 ? parts [1] : null;
			switch (verb) {
			case "screen":
				Screen ();
				break;
			case "tap":
				Tap (line.Substring (3).Trim ());
				break;
			case "item":
				int n;
				if (parts.Length < 3 || !int.TryParse (parts [2], out n))
					throw new ArgumentException ("item ID N: N is the row's position, from 0");
				Item (arg, n);
				break;
			case "type":
				if (arg == null)
					throw new ArgumentException ("type ID TEXT");
				Type (arg, parts.Length > 2 ? Unquote (parts [2]) : "");
				break;
			case "menu":
				Menu (parts.Length > 1 ? line.Substring (4).Trim () : null);
				break;
			case "back":
				ActivityThread.PressBack ();
				break;
			case "help":
				Console.WriteLine (Help);
				break;
			default:
				throw new ArgumentException ("unknown command '" + verb + "'\n" + Help);
			}
		}

		static string Unquote (string s)
		{
			s = s.Trim ();
			return s.Length >= 2 && s [0] == '"' && s [s.Length - 1] == '"' ? s.Substring (1, s.Length - 2) : s;
		}

		#region screen

		void Screen ()
		{
			var window = ActivityThread.TopWindow;
			var overlays = Overlays ();
			if (window == null && overlays.Count == 0) {
				Console.WriteLine ("(nothing on screen)");
				return;
			}
			var sb = new StringBuilder ();
			if (window != null) {
				var host = ActivityThread.GetWindowHost (window);
				sb.Append ("== " + (host?.GetType ().Name ?? "window"));
				if (!string.IsNullOrEmpty (window.Title))
					sb.Append (" \"" + window.Title + "\"");
				if (host is Dialog) {
					var activity = ActivityThread.TopActivity;
					if (activity != null)
						sb.Append (" over " + activity.GetType ().Name);
				}
				sb.AppendLine (" ==");
				var content = (ViewGroup) window.DecorView.FindViewById (Android.Resource.Id.Content);
				for (int i = 0; i < content.ChildCount; i++)
					Print (sb, content.GetChildAt (i), 0);
			}
			foreach (var view in overlays) {
				sb.AppendLine ("== overlay " + view.GetType ().Name + " ==");
				Print (sb, view, 0);
			}
			Console.Write (sb.ToString ());
		}

		static void Print (StringBuilder sb, View view, int depth)
		{
			if (view.Visibility != ViewStates.Visible)
				return;
			sb.Append (new string (' ', depth * 2)).AppendLine (Describe (view));
			var list = view as AdapterView;
			if (list != null) {
				if (list.RowsPending)
					list.LayoutRows ();
				if (list is AbsSpinner) {
					if (list.ChildCount > 0)
						sb.Append (new string (' ', depth * 2 + 2)).Append ("shows: ").AppendLine (Row (list.GetChildAt (0)));
					return;
				}
				int shown = Math.Min (list.ChildCount, 100);
				for (int i = 0; i < shown; i++) {
					sb.Append (new string (' ', depth * 2 + 2)).Append ("[" + i + "] ").AppendLine (Row (list.GetChildAt (i)));
				}
				if (list.ChildCount > shown)
					sb.Append (new string (' ', depth * 2 + 2)).AppendLine ("... " + (list.ChildCount - shown) + " more rows");
				return;
			}
			var group = view as ViewGroup;
			if (group != null)
				for (int i = 0; i < group.ChildCount; i++)
					Print (sb, group.GetChildAt (i), depth + 1);
		}

		static string Describe (View view)
		{
			var sb = new StringBuilder (view.GetType ().Name);
			var id = IdName (view.Id);
			if (id != null)
				sb.Append (" #" + id);
			var text = view as TextView;
			if (text != null) {
				if (text.Length () > 0)
					sb.Append (" \"" + Escape (text.Text) + "\"");
				else if (!string.IsNullOrEmpty (text.Hint))
					sb.Append (" hint=\"" + Escape (text.Hint) + "\"");
			}
			var states = new List<string> ();
			var compound = view as CompoundButton;
			if (compound != null)
				states.Add (compound.Checked ? "checked" : "unchecked");
			var checkedText = view as CheckedTextView;
			if (checkedText != null && checkedText.Checked)
				states.Add ("checked");
			if (!view.Enabled)
				states.Add ("disabled");
			if (view.IsFocused)
				states.Add ("focused");
			if (view.Selected)
				states.Add ("selected");
			var list = view as AdapterView;
			if (list != null) {
				states.Add (list.Count + " rows");
				if (list is AbsSpinner && list.SelectedItemPosition >= 0)
					states.Add ("selected row " + list.SelectedItemPosition);
			}
			if (states.Count > 0)
				sb.Append (" [" + string.Join (", ", states) + "]");
			return sb.ToString ();
		}

		/// <summary>A list row in one line: the texts it shows, with the state of its check boxes.</summary>
		static string Row (View row)
		{
			var parts = new List<string> ();
			Collect (row, parts);
			return parts.Count > 0 ? string.Join (" | ", parts) : row.GetType ().Name;
		}

		static void Collect (View view, List<string> parts)
		{
			if (view.Visibility != ViewStates.Visible)
				return;
			var compound = view as CompoundButton;
			var checkedText = view as CheckedTextView;
			var text = view as TextView;
			if (compound != null)
				parts.Add ((compound.Checked ? "[x] " : "[ ] ") + Escape (compound.Text));
			else if (checkedText != null && checkedText.Checked)
				parts.Add ("[x] " + Escape (checkedText.Text));
			else if (text != null && text.Length () > 0)
				parts.Add (Escape (text.Text));
			var group = view as ViewGroup;
			if (group != null)
				for (int i = 0; i < group.ChildCount; i++)
					Collect (group.GetChildAt (i), parts);
		}

		static string Escape (string s) => s.Replace ("\r", "").Replace ("\n", "\\n");

		/// <summary>"name" for the app's ids, "android:name" for the framework's; null when the view has no id.</summary>
		static string IdName (int id)
		{
			if (id == View.NoId || id == 0)
				return null;
			try {
				var name = Resources.System.GetResourceName (id);
				var entry = name.Substring (name.IndexOf ('/') + 1);
				return name.StartsWith ("android:") ? "android:" + entry : entry;
			} catch (Resources.NotFoundException) {
				return id.ToString ();
			}
		}

		#endregion

		#region Finding views

		/// <summary>The shown views the app added itself (floating over the windows), top first.</summary>
		static List<View> Overlays () => WindowManagerImpl.Instance.Roots.Where (r => WindowManagerImpl.WindowOf (r) == null && r.Visibility == ViewStates.Visible).Reverse ().ToList ();

		/// <summary>The first shown view of the overlays or the top window with that id name (or, failing that, that text).</summary>
		static View Find (string id)
		{
			var views = new List<View> ();
			var roots = Overlays ();
			if (ActivityThread.TopWindow != null)
				roots.Add (ActivityThread.TopWindow.DecorView);
			if (roots.Count == 0)
				throw new InvalidOperationException ("nothing on screen");
			foreach (var root in roots)
				Walk (root, views);
			var found = views.FirstOrDefault (v => Matches (IdName (v.Id), id))
				?? views.FirstOrDefault (v => v is TextView && ((TextView) v).Text == id)
				?? views.FirstOrDefault (v => v is TimePicker && v.GetType ().Name == id);
			if (found == null)
				throw new ArgumentException ("no view '" + id + "' on screen");
			return found;
		}

		static bool Matches (string name, string id)
		{
			if (name == null)
				return false;
			return name == id || (name.StartsWith ("android:") && name.Substring (8) == id);
		}

		static void Walk (View view, List<View> views)
		{
			if (view.Visibility != ViewStates.Visible)
				return;
			var list = view as AdapterView;
			if (list != null && list.RowsPending)
				list.LayoutRows ();
			views.Add (view);
			var group = view as ViewGroup;
			if (group != null)
				for (int i = 0; i < group.ChildCount; i++)
					Walk (group.GetChildAt (i), views);
		}

		#endregion

		void Tap (string id)
		{
			var view = Find (id);
			if (!view.Enabled)
				throw new InvalidOperationException ("'" + id + "' is disabled");
			ActivityThread.Touch ();
			if (view.PerformClick ())
				return;
			// A tap the view does not take goes to the nearest parent that takes clicks, or is the
			// click of the list row it lies in.
			for (View v = view; v != null; v = v.Parent as View) {
				if (v != view && v.PerformClick ())
					return;
				var list = v.Parent as AdapterView;
				if (list != null) {
					int position = list.IndexOfChild (v);
					list.PerformItemClick (v, position, list.GetItemIdAtPosition (position));
					return;
				}
			}
		}

		void Item (string id, int n)
		{
			var list = Find (id) as AdapterView;
			if (list == null)
				throw new ArgumentException ("'" + id + "' is not a list");
			if (list.RowsPending)
				list.LayoutRows ();
			if (n < 0 || n >= list.Count)
				throw new ArgumentException ("'" + id + "' has " + list.Count + " rows");
			if (!list.Enabled)
				throw new InvalidOperationException ("'" + id + "' is disabled");
			ActivityThread.Touch ();
			if (list is AbsListView)
				list.PerformItemClick (list.GetChildAt (n), n, list.GetItemIdAtPosition (n));
			else
				list.SetSelection (n);
		}

		void Type (string id, string text)
		{
			// A time picker (shown by its type name when it has no id) takes "HH:MM".
			var picker = Find (id) as TimePicker;
			if (picker != null) {
				var time = TimeSpan.Parse (text);
				picker.Hour = time.Hours;
				picker.Minute = time.Minutes;
				return;
			}
			var edit = Find (id) as EditText;
			if (edit == null)
				throw new ArgumentException ("'" + id + "' is not a text field");
			if (!edit.Enabled)
				throw new InvalidOperationException ("'" + id + "' is disabled");
			ActivityThread.Touch ();
			edit.RequestFocus ();
			edit.SelectAll ();
			if (text.Length == 0)
				edit.EditableText.Delete (0, edit.Length ());
			else
				edit.Type (text);
		}

		void Menu (string id)
		{
			var menu = ActivityThread.OpenOptionsMenu ();
			if (menu == null) {
				Console.WriteLine ("(no options menu)");
				return;
			}
			if (id == null) {
				PrintMenu (menu, 0);
				return;
			}
			var item = FindItem (menu, id);
			if (item == null)
				throw new ArgumentException ("no menu item '" + id + "'");
			if (!item.IsEnabled)
				throw new InvalidOperationException ("menu item '" + id + "' is disabled");
			if (item.HasSubMenu) {
				PrintMenu ((MenuBuilder) item.SubMenu, 0);
				return;
			}
			ActivityThread.SelectOptionsMenuItem (item);
		}

		static IMenuItem FindItem (MenuBuilder menu, string id)
		{
			foreach (var item in menu.Items.Where (i => i.IsVisible)) {
				if (Matches (IdName (item.ItemId), id) || item.TitleFormatted?.ToString () == id)
					return item;
				if (item.HasSubMenu) {
					var found = FindItem ((MenuBuilder) item.SubMenu, id);
					if (found != null)
						return found;
				}
			}
			return null;
		}

		static void PrintMenu (MenuBuilder menu, int depth)
		{
			foreach (var item in menu.Items.Where (i => i.IsVisible)) {
				var sb = new StringBuilder (new string (' ', depth * 2));
				var id = IdName (item.ItemId);
				sb.Append (id != null ? "#" + id : "-").Append (" \"" + item.TitleFormatted + "\"");
				var states = new List<string> ();
				if (item.IsCheckable)
					states.Add (item.IsChecked ? "checked" : "unchecked");
				if (!item.IsEnabled)
					states.Add ("disabled");
				if (states.Count > 0)
					sb.Append (" [" + string.Join (", ", states) + "]");
				Console.WriteLine (sb.ToString ());
				if (item.HasSubMenu)
					PrintMenu ((MenuBuilder) item.SubMenu, depth + 1);
			}
		}
	}
}
