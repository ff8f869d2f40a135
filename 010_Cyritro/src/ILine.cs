/*
 * Links lines into a doubly linked chain through next and previous references.
 */
namespace Cyritro
{
	public interface ILine
	{
		ILine NextLine { get; set; }

		ILine PreLine { get; set; }
	}

}
