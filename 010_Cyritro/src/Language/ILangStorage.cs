/*
 * Looks up a text string by its identifier.
 */
namespace Cyritro.Language
{
	public interface ILangStorage
	{
		string GetText (string id);
	}
}
