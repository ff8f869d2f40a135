// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
// The framework's own resource ids (android:id/..., android:layout/...).
namespace Android
{
	public sealed class Resource
	{
		public sealed class Id
		{
			public const int Button1 = 16908313;
			public const int Button2 = 16908314;
			public const int Button3 = 16908315;
			public const int Content = 16908290;
			public const int List = 16908298;
			public const int Message = 16908299;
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
