/*
 * Bulk clear kinds: Inbox, Outbox and Canned, numbered 0 to 2.
 */
namespace Cyritro.Service.Messaging
{
	public enum BulkClearType
	{
		Inbox, Outbox, Canned
	}
}
