// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
// The framework's own resource ids (android:id/..., android:layout/...).
namespace Android
{
	/// <summary>
	/// Only the ids listed here exist; Android's own class defines many more.
	/// </summary>
	public sealed class Resource
	{
		public sealed class Attribute
		{
			public const int ActionBarItemBackground = 16843676;
			public const int DialogPreferenceStyle = 16842897;
			public const int TextColorPrimary = 16842806;
			public const int TextColorSecondary = 16842808;
		}

		public sealed class Id
		{
			public const int Button1 = 16908313;
			public const int Button2 = 16908314;
			public const int Button3 = 16908315;
			public const int Content = 16908290;
			public const int Home = 16908332;
			public const int List = 16908298;
			public const int Message = 16908299;
			public const int Summary = 16908304;
			public const int TabContent = 16908305;
			public const int TabHost = 16908306;
			public const int Tabs = 16908307;
			public const int Text1 = 16908308;
			public const int Text2 = 16908309;
			public const int Title = 16908310;
		}

		public sealed class Layout
		{
			public const int SimpleListItem1 = 17367043;
			public const int SimpleListItem2 = 17367044;
			public const int SimpleListItemChecked = 17367045;
			public const int SimpleSpinnerItem = 17367048;
			public const int SimpleSpinnerDropDownItem = 17367049;
			public const int SimpleListItemSingleChoice = 17367055;
			public const int SimpleListItemMultipleChoice = 17367056;
		}
	}
}
