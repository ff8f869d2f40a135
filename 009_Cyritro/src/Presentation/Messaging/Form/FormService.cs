/*
 * Opens message forms and sends their contents, leaving the dialogs and form display to a
 * subclass. Opening maps an inbox message or canned menu item to a FormOption and definition id,
 * asks FormStorage for the form with Show as a callback, and calls Show itself when a form comes
 * back at once. It shows a message box when the result is null. Show posts the subclass's ShowForm
 * through IUIRunner. Sending reads the holder's attributes, builds and sends a FormTextMessage
 * through MessageService, and for linked editor forms marks the originating inbox message read and
 * may delete it. OpenReplyView maps a pressed answer to a linked reply form or the canned menu.
 */
using System;

using Cyritro.Language;
using Cyritro.Service.Messaging;
using Cyritro.Service.Messaging.Form;
using Cyritro.Views;

using Evteza;

namespace Cyritro.Presentation.Messaging.Form
{
	public abstract class FormService
	{
		/// <summary>
		/// Reply answer ids start here; OpenReplyView treats 0 as the canned menu.
		/// </summary>
		public const int MinReplyFormId = 1;
		
		private readonly MessageBasePlugin msgPlugin;
		#region UI related - abstract methods

		protected abstract void ShowMessageBox(string prompt = null);

		protected abstract void ShowForm(bool isEditable, FormOption formOption, string formKey);
#endregion
#region Messaging
		public FormService(MessageBasePlugin msgPlugin)
		{
			this.msgPlugin = msgPlugin;
		}

		public void OpenForm(MessageItem formItem)
		{
			var msg = formItem.TextMessage as FormTextMessage;
			// Outgoing messages open as Outbox and others as Reply; Show treats neither as
			// editable.
			var formOption = (formItem.IsOutMessage) ? FormOption.Outbox : FormOption.Reply;
			int formDefId = msg.FormDefId;

			ShowForm(formOption, formDefId);
		}

		public void OpenCannedForm(CannedMenuItem item)
		{
			var defId = item.DefId;

			ShowForm(FormOption.Canned, defId, item.FormId);
		}

		/// <param name="formOption"></param>
		/// <param name="defId"></param>
		/// <param name="formId">For canned forms only</param>
		private void ShowForm(FormOption formOption, int defId, int formId = -1)
		{
			FormBase formBase;
			// A formId of -1 means no form id, so the lookup uses the definition id alone;
			// otherwise it uses a key combining definition and form id. The callback lets
			// FormStorage call Show itself.
			if(formId == -1)
				formBase = FormStorage.This.GetFormBase(defId, (f) => this.Show(formOption, f));
			else
				formBase = FormStorage.This.GetFormBase(
					new FormKey() { DefId = defId, FormId = formId }, (f) => this.Show(formOption, f));
			
			if(formBase == null)
			{
				ShowMessageBox();
				return;
			}

			Show(formOption, formBase);
		}

		private void Show(FormOption formOption, FormBase formBase)
		{
			// The form is passed to the UI as the string from formBase.ToString().
			string formKey =  formBase.ToString();

			var isEditable = formOption == FormOption.Editor || formOption == FormOption.Canned;

			IUIRunner uiRunner = ServiceContainer.GetService<IUIRunner>();
			// Without a registered IUIRunner, the form is not shown.
			if(uiRunner != null)
			{
				uiRunner.Run(() => ShowForm(isEditable, formOption, formKey));
			}
		}
#endregion
#region SendMessage methods

		public void SendMessage(IFormView formView)
		{
			// Fields are copied from the view first so the holder has the latest input. The view
			// is finished only if sending succeeds.
			formView.UpdateFields();

			if(this.SendMessage(formView.FormHolder, formView.FormMessage))
			{
				formView.Finish();
			}
		}

		public bool SendMessage(FormHolder formHolder, FormTextMessage formMessage)
		{
			BaseField field = null;
			var values = formHolder.GetAttributes(out field);

			// A null result means the form is incomplete. The user is prompted to fill all fields,
			// nothing is sent, and false is returned.
			if(values == null)
			{
				this.ShowMessageBox(ServiceContainer.GetService<ILangStorage>().GetText("avlforms_fillAllFields"));
				return false;
			}

			var msg = new FormTextMessage(formHolder.DefId, values);
			msg.Text = formHolder.DisplayableText;
			// When replying, the reference and menu numbers are copied from the original message.
			if(formMessage != null)
			{
				msg.RefNumber = formMessage.RefNumber;
				msg.MenuNumber = formMessage.MenuNumber;
			}

			var container = ServiceContainer.GetService<MessageService>();
			container.SendForm(msg);

			var delete = false;
			// Only editor forms linked to another form touch the inbox. Inbox.SelectedItem is
			// taken as the originating message, and the selected action's AutoDelete decides
			// whether it is removed after being marked read.
			if(formHolder.Option == FormOption.Editor)
			{
				if(formHolder.LinkedForm != null)
				{
					LinkFormAction selectedAction = formHolder.LinkedForm.SelectedLinkFormAction;
					if(selectedAction != null)
					{
						delete = selectedAction.AutoDelete;
					}

					// Mark the message which originated this form as read.
					var message = container.Inbox.SelectedItem;
					message.State = MessageItem.IconOption.Read;

					// Delete the message which originated the form if required.
					if(delete)
						container.Inbox.Remove(message);
				}
			}

			return true;
		}
#endregion

		private void OpenReplyForm(FormHolder formHolder, int index)
		{
			// The action is selected before the lookup because both the callback and ShowReplyForm
			// read SelectedLinkFormAction.
			formHolder.SelectedLinkedFormAction(index);

			FormBase form = FormStorage.This.GetFormBase(formHolder.SelectedLinkFormAction, (f) => this.ShowReplyForm(f, formHolder));
			if(form != null)
			{
				ShowReplyForm(form, formHolder);
			}
		}

		private void ShowReplyForm(FormBase formBase, FormHolder formHolder)
		{
			// The found form's definition id is written back into the selected action before it is
			// used to open the editor.
			formHolder.SelectedLinkFormAction.DefId = formBase.DefId;

			int defId = formHolder.SelectedLinkFormAction.DefId;
			string formKey = formBase.ToString();
			FormHolder form = FormStorage.This.GetFormHolder(formKey, false);
			if(form == null)
				return;

			// Linking gives the new holder a LinkedForm, which SendMessage later uses to mark or
			// delete the originating message.
			form.LinkForm(formHolder);
			ShowForm(FormOption.Editor, defId);
		}

		/// <summary>
		/// 	The reply index might go out
		/// 	of bounds.
		/// </summary>
		/// <param name="id">The index of the answer the driver pressed.</param>
		public void OpenReplyView(FormHolder formHolder, MessageItem item, int id)
		{
			var service = ServiceContainer.GetService<MessageService>();
			
			// Handle option message.
			if(id >= MinReplyFormId && id < MinReplyFormId + formHolder.Actions.Count)
			{
				OpenReplyForm(formHolder, id - MinReplyFormId);
			}
			else if(id == 0)
			{
				this.msgPlugin.ShowCannedMenu();			
			}
			// The reply target is recorded in every case, after the branch.
			service.ReplyMessage = item;
		}

		/// <summary>
		/// 	Shows the canned menu view.
		/// </summary>
		public void ShowCannedMenu()
		{
			this.msgPlugin.ShowCannedMenu();
		}		
	}
}
