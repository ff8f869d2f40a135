/*
 * Identifies a form by its FormId and DefId.
 */
namespace Cyritro.Service.Messaging.Form
{
	public interface IFormKey
	{
		int FormId { get; }

		int DefId { get; }
	}
}
