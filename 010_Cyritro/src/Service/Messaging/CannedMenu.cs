using System;
using System.Linq;
using System.Collections.Generic;
namespace Cyritro.Service.Messaging {
	/// <summary>
	/// One level of canned menu items.
	/// </summary>
	public class CannedMenu {
        /// <summary>
        /// Represents the canned menu item.
        /// </summary>
		public List<CannedMenuItem> Items { get; private set; }
        /// <summary>
        /// Represents a back menu.
        /// </summary>
		public CannedMenu BackMenu { set; get; }
        /// <summary>
        /// Get the item information.
        /// </summary>
        /// <param name="index">The item index</param>
        /// <returns>The item</returns>
		public CannedMenuItem this[int index] {
			get { return Items[index]; }
		}
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="items">Represents the canned menu item.</param>
		public CannedMenu(List<CannedMenuItem> items) {
			if(items.Count > 0) {
				int n = items.Min(i => i.Count);
				Items = items.Where(i => i.Count == n).ToList();
			} else
				Items = items;
			BackMenu = null;
		}
	}
}
