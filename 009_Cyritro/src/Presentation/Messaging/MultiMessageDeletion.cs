/*
 * Runs the multi-select delete mode of a message list view. A long click turns the mode on and
 * checks the touched item. While the mode is on, a click toggles that item's check and redraws the
 * list; otherwise the click selects the item and opens it as a form or through the supplied
 * callback. SelectedCount pushes each change to the view's title.
 */
using Cyritro.Service.Messaging;
using Evteza;

namespace Cyritro.Presentation.Messaging {
	public class MultiMessageDeletion {

		protected readonly MessageContainer messageContainer;
		protected readonly IMessageListView messageListView;

		public bool DeletingMode {
			get;
			set;
		}

		int selectedCount;

		public int SelectedCount {
			get {
				return selectedCount;
			}
			// The title is updated only when the value actually changes.
			set {
				if (selectedCount == value) {
					return;
				}
				selectedCount = value;
				messageListView.UpdateTitle (selectedCount);
			}
		}

		public MultiMessageDeletion (IMessageListView messageListView)
		{
			this.messageContainer = messageListView.MessageContainer;
			this.messageListView = messageListView;
		}

		/// <summary>
		/// Writes the backing field directly, so UpdateTitle is not called for the reset to 0.
		/// </summary>
		public void Deselect ()
		{
			DeletingMode = false;
			selectedCount = 0;
			messageContainer.Items.ForEach (m => m.Checked = false);
		}

		public void OnItemClick (MessageItem item, System.Action openMessage)
		{
			if (DeletingMode) {
				item.Checked = ! item.Checked;
				ItemSelectedChanged (item);
				messageListView.Redraw ();
			} else {
				messageContainer.SelectedItem = item;
				if (item.IsForm) {
					ServiceContainer
						.GetService<Form.FormService> ()
						.OpenForm (item);
				}
				else if (openMessage != null) {
					openMessage ();
				}
			}
		}

		public void OnItemLongClick (MessageItem touchedItem)
		{
			// Repeated long clicks while the mode is on are ignored, so the count is not
			// incremented twice.
			if (DeletingMode) {
				return;
			}
			DeletingMode = true;
			touchedItem.Checked = true;
			ItemSelectedChanged (touchedItem);
			messageListView.UpdateMenu (false);
		}

		public void ItemSelectedChanged (MessageItem item)
		{
			// The item's check has already been flipped, so a checked item adds one and an
			// unchecked item removes one.
			if (item.Checked) {
				SelectedCount++;
			} else {
				SelectedCount--;
			}
		}
	}
}
