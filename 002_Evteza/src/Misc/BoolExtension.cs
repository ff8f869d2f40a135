/*
 * Extension that maps a bool to 1 for true and 0 for false.
 */
namespace Evteza.Misc
{
	public static class BoolExtension
	{
		public static int ToAbsInt(this bool boolVal)
		{
			return boolVal ? 1 : 0;
		}
	}
}
