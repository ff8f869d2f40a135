/*
 * Form option values 0 to 5, from None through Editor.
 */
namespace Cyritro.Service.Messaging.Form
{
	public enum FormOption
	{
		None, Reply, Inbox, Outbox, Canned, Editor
	}
}
