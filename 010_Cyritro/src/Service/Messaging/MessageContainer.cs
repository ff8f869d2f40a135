/*
 * The base for named message lists, keeping an in-memory list in step with a storage service
 * looked up by the container's Name. Load fetches that storage and fills the list only once. It
 * must run before Remove, RemoveAll or AddTextMessage, since those call dataStorage. Insert and
 * Add touch only memory, while AddTextMessage puts the message at the front and saves it.
 */
using Evteza.Diagnostics;
using Evteza.Text.Smdp;
using System.Collections.Generic;
using Evteza;
namespace Cyritro.Service.Messaging {
	public abstract partial class MessageContainer {
		protected bool initialized;
		List<MessageItem> items = new List<MessageItem>();
		public List<MessageItem> Items {
			get {
				return items;
			}
			set {
				// Assigning null is ignored and the current list is kept.
				if(value != null)
					items = value;
			}
		}
		public string Name{ set; get; }

		MessageItem selectedItem;
		public MessageItem SelectedItem {
			get { return selectedItem; }
			set {
				selectedItem = value;
			}
		}
		protected MessageContainer(string name) {
			Name = name;
		
		}
		public virtual void Load() {
			if(initialized) return;
			dataStorage = ServiceContainer.GetService<IDataStorage<MessageItem>>(Name);
			dataStorage.Load(this);
			Logger.Debug(this, string.Format("{0} has {1} messages loaded", Name, Count));
			initialized = true;
		}
		public int Count {
			get { return items.Count; }
		}
		public MessageItem this[int index] {
			get { return items[index]; }
		}

		protected IDataStorage<MessageItem> dataStorage;
		public virtual void Remove(MessageItem item) {
			dataStorage.Remove(item);
			items.Remove(item);
		}
		public virtual void RemoveAll() {
			items.RemoveAll(m => true);
			dataStorage.RemoveAll();
		}
		public virtual void Insert(int index, MessageItem item) {
			items.Insert(index, item);
		}
		public virtual void Add(MessageItem item) {
			items.Add(item);
		}
		public virtual MessageItem AddTextMessage(TextMessage textMsg) {
			var mItem = new MessageItem(this, textMsg);
			Insert(0, mItem);
			dataStorage.Save(mItem);
			OnUpdate();
			return mItem;
		}
		/// <summary>
		/// The state code is not used here; the whole item is saved. Nothing is saved before Load
		/// has set dataStorage.
		/// </summary>
		public virtual void UpdateItem(MessageItem messageItem, int state){
			if(dataStorage != null){
				dataStorage.Save(messageItem);
			}
		}
		protected virtual void OnUpdate() {
			
		}
	}
}
