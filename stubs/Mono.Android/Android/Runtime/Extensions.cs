// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
namespace Android.Runtime
{
	public static class Extensions
	{
		/// <summary>Objects here are plain .NET objects, so a cast is a type test.</summary>
		public static TResult JavaCast<TResult> (this IJavaObject instance) where TResult : class, IJavaObject
		{
			return instance as TResult;
		}
	}
}
