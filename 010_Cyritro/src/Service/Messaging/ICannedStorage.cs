/*
 * Canned menu store: fetch the items for a menu ID, save one item, clear all, and report the
 * count.
 */
using System.Collections.Generic;

namespace Cyritro.Service.Messaging
{
	public interface ICannedStorage
	{
		List<CannedMenuItem> GetMenu (int menuId);

		void Save (CannedMenuItem item);

		void RemoveAll ();

		int Count{ get; }
		
	}
}
