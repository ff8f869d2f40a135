// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
using Android.Runtime;
using Java.Lang;

namespace Android.Views
{
	public interface IMenu : IJavaObject
	{
		IMenuItem Add (ICharSequence title);
		IMenuItem Add (int titleRes);
		IMenuItem Add (int groupId, int itemId, int order, ICharSequence title);
		IMenuItem Add (int groupId, int itemId, int order, int titleRes);
		ISubMenu AddSubMenu (ICharSequence title);
		ISubMenu AddSubMenu (int groupId, int itemId, int order, ICharSequence title);
		IMenuItem FindItem (int id);
		IMenuItem GetItem (int index);
		int Size ();
		bool HasVisibleItems { get; }
		void Clear ();
		void RemoveItem (int id);
		void RemoveGroup (int groupId);
		void SetGroupVisible (int group, bool visible);
		void SetGroupEnabled (int group, bool enabled);
	}
}
