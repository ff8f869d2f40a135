// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
namespace Java.Interop
{
	public class JniType
	{
		public string Name { get; private set; }

		public JniObjectReference PeerReference { get; private set; }

		public JniType (string classname)
		{
			Name = classname;
		}
	}
}
