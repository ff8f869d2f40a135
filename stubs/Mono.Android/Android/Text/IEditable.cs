// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
using Java.Lang;

namespace Android.Text
{
	public interface IEditable : ISpannable
	{
		IEditable Append (ICharSequence text);
		void Clear ();
		IEditable Delete (int st, int en);
		IInputFilter [] GetFilters ();
		void SetFilters (IInputFilter [] filters);
		IEditable Insert (int where, ICharSequence text);
		IEditable Replace (int st, int en, ICharSequence text);
	}
}
