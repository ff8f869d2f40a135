/*
 * Base class for the messaging plugin: it ties the message service, the canned-message menus,
 * inbox filtering and deletion to the view manager. The constructor resolves the view manager,
 * gets the menu button from the subclass and subscribes to four popup events, three of which go to
 * abstract handlers. Build registers a new MessageService and caches it for MsgService. Filtering
 * keeps its state in a static FilterOption that every instance shares, and the canned-menu methods
 * walk menus read from ICannedStorage.
 */
using System.Collections.Generic;
using Cyritro.Language;
using Cyritro.Service.Messaging;
using Cyritro.Views;
using Evteza;
using Evteza.Diagnostics;

namespace Cyritro.Presentation.Messaging {

	public abstract class MessageBasePlugin : CyritroPlugin {

		public const int InboxView = ViewConst.Inbox;
		public const int OutboxView = ViewConst.Outbox;
		public const int CannedMessageView = ViewConst.Canned;
		public const int MessageEditorView = ViewConst.Editor;
		public const int MessageView = ViewConst.Reading;
		public const int FormView = ViewConst.Form;
		public const int FormEditorView = ViewConst.LinkForm;

		readonly IViewManager viewManager;
		protected readonly MenuItem messagingButton;

		/// <summary>
		/// Returns the service cached by Build, or resolves it from the container on first use if
		/// Build has not run.
		/// </summary>
		public IMessageService MsgService {
			get {
				if (msgService == null) {
					msgService = ServiceContainer.GetService<IMessageService> ();
				}
				return msgService;
			}
		}

		/// <summary>
		/// CreateMessageButton is abstract and runs inside this base constructor, so the override
		/// executes before the derived constructor body.
		/// </summary>
		public MessageBasePlugin () : base ("Messaging")
		{
			viewManager = ServiceContainer.GetService<IViewManager> ();
			messagingButton = CreateMessageButton ();
			messagingButton.Click = OnClick;
			var popupService = PopupService;
			// Each subscription maps a popup event key to a handler that takes that event's
			// payload type.
			popupService.Add<TextMessage> (MessagePopupEvents.NewMsg, UpdateNewMessage);
			popupService.Add<Inbox> (MessagePopupEvents.NewCount, UpdateNewMessageCount);
			popupService.Add<MessageDeletion> (MessagePopupEvents.AfterDeleteMessage, AfterDeleteMessageHandler);
			popupService.Add<MessageItem> (MessagePopupEvents.AfterSentMessage, AfterSentMessageHandler);
		}

		public override void Build ()
		{
			var service = new MessageService ();
			// The same instance is registered and cached, so MsgService and container lookups
			// return one object.
			ServiceContainer.AddService<IMessageService, MessageService> (service);
			msgService = service;
		}

		IMessageService msgService;
		ICannedStorage cannedStorage;
		protected abstract void UpdateNewMessage (TextMessage newMessage);
		protected abstract void UpdateNewMessageCount (Inbox inbox);
		public Form.FormService FormService { get; protected set; }
		protected abstract void AfterSentMessageHandler (MessageItem item);

		/// <summary>
		/// Only bulk deletions are handled. The clear type selects a text key, and the localized
		/// text is sent through SendMessage with false. A type not listed leaves the message empty,
		/// and nothing is sent.
		/// </summary>
		virtual protected void AfterDeleteMessageHandler (MessageDeletion deletion)
		{
			if (!deletion.IsBulk) {
				return;
			}
			var message = string.Empty;
			var lang = ServiceContainer.GetService<ILangStorage> ();
			switch (deletion.DeletionType) {
			case BulkClearType.Inbox: 
				message = lang.GetText ("pref_clear_message_inbox_send");
				break;
			case BulkClearType.Outbox: 
				message = lang.GetText ("pref_clear_message_sent_send");
				break;
			case BulkClearType.Canned: 
				message = lang.GetText ("pref_clear_message_can_send");
				break;
			}
			if (!string.IsNullOrEmpty (message)) {
				ServiceContainer.GetService<IMessageService> ().SendMessage (message, false);
			}
		}

		/// <summary>
		/// Passes the fixed text "Delete" to the service and reports success without checking any
		/// result.
		/// </summary>
		public virtual bool DeleteMessage (MessageItem item)
		{
			MsgService.DeleteMessage (item, "Delete");
			return true;
		}

		void OnClick (int key, object context)
		{
			if (key == 4) {
				viewManager.ShowView (2, null);
			}
		}

		protected abstract MenuItem CreateMessageButton ();

		/// <summary>
		/// Caches the storage on first call and wraps menu 0 as the root menu. SelectCannedMenuItem
		/// reads the same cached field, so this call must come before it.
		/// </summary>
		public CannedMenu GetCannedMainMenu ()
		{
			if (cannedStorage == null) {
				cannedStorage = ServiceContainer.GetService<ICannedStorage> ();
			}
			return new CannedMenu (cannedStorage.GetMenu (0));
		}

		/// <summary>
		/// A SubMenuId of 0 or more means the item opens a submenu: the new menu links back through
		/// BackMenu, replaces the caller's menu through the ref argument, and is passed to builder
		/// to draw. A negative id marks a leaf: it is stored as the inbox's selected canned item,
		/// then opened as a form through FormService or in view 5.
		/// </summary>
		public void SelectCannedMenuItem (ref CannedMenu menu, CannedMenuItem item, System.Action<CannedMenu> builder)
		{
			if (item.SubMenuId >= 0) {
				var sub = new CannedMenu (cannedStorage.GetMenu (item.SubMenuId));
				sub.BackMenu = menu;
				menu = sub;
				builder (sub);
			} else {
				MsgService.Inbox.SelectedCannedItem = item;
				if (item.IsFormEntry) {
					FormService.OpenCannedForm (item);
				} else {
					viewManager.ShowView (5, null);
				}
			}
		}

		public void ShowCannedMenu ()
		{
			// The reply target is cleared, so a message started from the canned menu is not sent
			// as a reply.
			MsgService.ReplyMessage = null;
			// With no canned entries the menu is skipped and view 5 opens directly; otherwise view
			// 4 shows the menu.
			if (ServiceContainer.GetService<ICannedStorage>().Count == 0) {
				viewManager.ShowView (5, null);
			} else {
				viewManager.ShowView (4, null);
			}
		}

		/// <summary>
		/// Static, so every instance and the static helpers read the same current filter;
		/// FilterMessage sets it.
		/// </summary>
		public static MessageFilterOption FilterOption = MessageFilterOption.All;

		static public string FilterOptionDescription {
			get {
				var lang = ServiceContainer.GetService<ILangStorage> ();
				switch (FilterOption) {
				case MessageFilterOption.Form:
					return lang.GetText ("titleFormMessages");
				case MessageFilterOption.Priority:
					return lang.GetText ("inbox_prori");
				case MessageFilterOption.Unread:
					return lang.GetText ("inbox_unread");
				case MessageFilterOption.All:
					return lang.GetText ("inbox_all");
				default:
					// Enum values without a text key fall back to the enum's name.
					return FilterOption.ToString ();
				}
			}
		}

		/// <summary>
		/// Tests one item against the current filter. Under All it returns false for every item;
		/// FilterMessage instead handles All by passing the whole inbox list.
		/// </summary>
		static public bool FilterMessageItem (MessageItem item)
		{
			if (FilterOption == MessageFilterOption.Form && item.IsForm) {
				return true;
			}

			if (FilterOption == MessageFilterOption.Priority && item.IsPriorityRead) {
				return true;
			}

			if (FilterOption == MessageFilterOption.Unread && item.IsNew) {
				return true;
			}
			return false;
		}

		public void FilterMessage (MessageFilterOption filterOption, System.Action<List<MessageItem>> completion, bool must = true)
		{
			// When the filter is unchanged and must is false, completion is not invoked at all.
			if (FilterOption == filterOption && !must) {
				return;
			}
			FilterOption = filterOption;
			var msgContainer = MsgService.Inbox;
			List<MessageItem> filteredMessage = null;
			// FindAll builds a new list for each narrowing filter, while All passes the inbox's
			// own Items list. An option not listed here passes null to completion.
			switch (filterOption) {
			case MessageFilterOption.Form:
				filteredMessage = msgContainer.Items.FindAll (m => m.IsForm);
				break;
			case MessageFilterOption.Priority:
				filteredMessage = msgContainer.Items.FindAll (m => m.IsPriorityRead);
				break;
			case MessageFilterOption.Unread:
				filteredMessage = msgContainer.Items.FindAll (m => m.IsNew);
				break;
			case MessageFilterOption.All:
				filteredMessage = msgContainer.Items;
				break;
			}
			completion.Invoke (filteredMessage);
		}

		public void DeleteMultiMessages (string deletingMessage, 
			MessageItem item, List<MessageItem> items)
		{
			// A non-null item takes precedence, and items is read only when item is null.
			if (item == null) {
				foreach (var i in items) {
					MsgService.DeleteMessage (i, deletingMessage);
				}
			} else {
				MsgService.DeleteMessage (item, deletingMessage);
			}
		}
	}
}
