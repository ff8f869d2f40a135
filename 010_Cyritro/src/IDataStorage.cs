/*
 * Generic storage contract: load items from a message container, then save, remove or clear them.
 */
using Cyritro.Service.Messaging;

namespace Cyritro
{
	public interface IDataStorage<T>
	{
		void Load (MessageContainer messageContainer);

		void RemoveAll ();

		void Remove (T item);

		void Save (T item);
	}
}
