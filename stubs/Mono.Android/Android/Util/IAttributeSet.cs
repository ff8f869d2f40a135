// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
using Android.Runtime;

namespace Android.Util
{
	public interface IAttributeSet : IJavaObject
	{
		int AttributeCount { get; }
		string GetAttributeName (int index);
		string GetAttributeValue (int index);
		string GetAttributeValue (string namespaceURI, string name);
		int GetAttributeResourceValue (string namespaceURI, string attribute, int defaultValue);
		int GetAttributeIntValue (string namespaceURI, string attribute, int defaultValue);
		bool GetAttributeBooleanValue (string namespaceURI, string attribute, bool defaultValue);
		float GetAttributeFloatValue (string namespaceURI, string attribute, float defaultValue);
		string IdAttribute { get; }
		string ClassAttribute { get; }
	}
}
