// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
namespace Java.Net
{
	public enum HttpStatus
	{
		Ok = 200,
		Created = 201,
		Accepted = 202,
		NoContent = 204,
		MovedPerm = 301,
		MovedTemp = 302,
		NotModified = 304,
		BadRequest = 400,
		Unauthorized = 401,
		Forbidden = 403,
		NotFound = 404,
		InternalError = 500,
		Unavailable = 503
	}
}
