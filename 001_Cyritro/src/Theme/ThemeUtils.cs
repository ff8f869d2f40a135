/*
 * Holds the app-wide theme state in one shared instance: a night flag, the color table for that
 * mode, and the matching style resource id. Setting IsNightMode or Theme swaps ColorTable between
 * the light and dark subclasses. Toggle reports whether a new night value changed anything, so a
 * caller can decide whether to rebuild its screen. ColorTable is a set of colors that only
 * subclasses can create and fill.
 */
using System.Runtime.CompilerServices;

namespace Cyritro.Theme {
	public sealed class ThemeUtils {
		public const int Light = 0;
		public const int Dark = 1;

		/// <summary>
		/// The private constructor makes this the only instance, and it starts in light mode with
		/// the light table.
		/// </summary>
		public static readonly ThemeUtils This = new ThemeUtils();

		bool isNightMode = false;

		public ColorTable ColorTable { get; private set; }

		private ThemeUtils() {
			this.ColorTable = new LightColorOpalTable();
		}

		public bool IsNightMode {
			get {
				return isNightMode;
			}
			set {
				// Returning early keeps the current ColorTable object when the flag is unchanged,
				// so repeated sets allocate nothing.
				if(isNightMode == value)
					return;

				isNightMode = value;

				if(isNightMode)
					this.ColorTable = new DarkColorOpalTable();
				else
					this.ColorTable = new LightColorOpalTable();
			}
		}

		/// <summary>
		/// Any value other than Dark maps to light: setting 5 gives IsNightMode false, and Theme
		/// then reads back as Light (0).
		/// </summary>
		public int Theme {
			get {
				return isNightMode ? Dark : Light;
			}
			set {
				IsNightMode = (value == Dark);
			}
		}

		public int ThemeId {
			get {
				return IsNightMode ? Resource.Style.QMnavDarkTheme : Resource.Style.QMnavLightTheme;
			}
		}

		/// <summary>
		/// check chages
		/// </summary>
		/// <param name="nightMode"></param>
		/// <returns>changed</returns>
		internal bool Toggle(bool nightMode) {
			// Worked case: with the flag false, Toggle(true) switches to the dark table and
			// returns true, and a second Toggle(true) returns false. UiModeControl.SyncNightMode
			// uses this result to decide whether to recreate the activity.
			bool isPrevNight = IsNightMode;
			IsNightMode = nightMode;

			return (isPrevNight != IsNightMode);
		}
	}

	/// <summary>
	/// The protected constructor and setters mean only subclasses can build and fill a table.
	/// </summary>
	public class ColorTable {
		protected ColorTable() {
		}

		public Android.Graphics.Color ListTextColor { get; protected set; }
		public Android.Graphics.Color NormalTextColor { get; protected set; }
		public Android.Graphics.Color TextColor { get; protected set; }
		public Android.Graphics.Color WorkflowTextColor { get; protected set; }
		public Android.Graphics.Color BackgroundColor { get; protected set; }
		public Android.Graphics.Color UnReadMessageColor { get; protected set; }
		public Android.Graphics.Color ReadMessageColor { get; protected set; }
		public Android.Graphics.Color PriorityMessageColor { get; protected set; }
		public Android.Graphics.Color TimeTextColor { get; protected set; }
		public Android.Graphics.Color LabelTextColor { get; protected set; }
		public Android.Graphics.Color PageBackground { get; protected set; }
		public Android.Graphics.Color ListBackground { get; protected set; }
		public Android.Graphics.Color HeaderTextColor { get; protected set; }
		public Android.Graphics.Color HeaderTextColorWorkingHours { get; protected set; }
		/// <summary>
		/// Header and divider colors are fixed here, so they are the same in both modes; an alpha
		/// of 80 out of 255 is about 31% opacity.
		/// </summary>
		public Android.Graphics.Color HeaderBackground { get { return Android.Graphics.Color.Argb(80, 100, 181, 246); } }
		public Android.Graphics.Color DividerColor { get { return Android.Graphics.Color.Argb(40, 180, 180, 180); } }
		public Android.Graphics.Color DialogBackground { get; protected set; }
		public Android.Graphics.Color DialogBackgroundWorkingHours { get; protected set; }
		public Android.Graphics.Color TitleSubMenuTextColor { get; protected set; }
		public Android.Graphics.Color TitleSubMenuDisabledTextColor { get; protected set; }
		public Android.Graphics.Color AffirmGreen { get; protected set; }
		public Android.Graphics.Color NegativeRed { get; protected set; }
		public Android.Graphics.Color RouteNameOrange { get; protected set; }
		public Android.Graphics.Color ArrivalDeteced { get; protected set; }
		public Android.Graphics.Color CriticalRed { get; protected set; }
		public Android.Graphics.Color WorkflowDialogBackground { get; protected set; }
		public Android.Graphics.Color WorkflowDialogHeaderBackground { get; protected set; }
		public Android.Graphics.Color WorkflowManualTaskButtonText { get; protected set; }
		public Android.Graphics.Color WorkflowTaskHeader { get; protected set; }
		public Android.Graphics.Color WorkflowTaskHeaderLabel { get; protected set; }
		public Android.Graphics.Color WorkflowSignatureTimeColor { get; protected set; }
		public Android.Graphics.Color RouteSubmision { get; protected set; }
	}
}
