/*
 * Receives form traffic from the SMDP dispatcher. "FI" messages carry a filled-in form and go to
 * the message inbox, "FD" messages carry a form definition that is saved and cached, and "FE"
 * messages remove a cached definition. A filled-in form whose definition is not cached yet gets
 * placeholder text and a delayed definition request. When that definition later arrives, every
 * waiting inbox form with the same DefId is re-rendered and updated.
 */
using System.Collections.Generic;
using Evteza.Diagnostics;
using Cyritro.Language;
using Evteza.Text.Smdp;
using Evteza.Xml;
using System;
using Evteza;
using System.Linq;

namespace Cyritro.Service.Messaging.Form
{
    public class FormMessageHandler
    {
    	private const string TAG = "FormMessageHandler";
        private readonly MessageService msgService;
        private readonly FormEraseMessage formEraseMessage;
        
        /// <summary>
        /// While true, a definition that cannot be saved falls back to the one already in storage
        /// for its DefId.
        /// </summary>
        bool testing = true;
        
        public FormMessageHandler()
        {
        	msgService = ServiceContainer.GetService<IMessageService>() as MessageService;
        	formEraseMessage = new FormEraseMessage();
            SmdpDispatcher.This.Add("FI", ParseMessage);
            SmdpDispatcher.This.Add("FD", FormTempHandler);
            SmdpDispatcher.This.Add("FE", FormEraseHandler);
        }
        
        void ListAllFormTextMessage()
        {
        	// Writes each form message in the inbox to the debug log.
        	List<MessageItem> list = msgService.Inbox.Items.Where(t=>t.IsForm).ToList();
            if (list.Count == 0)
            {
                return;
            }
            
            list.ForEach(m=>{
            	FormTextMessage fm = m.TextMessage as FormTextMessage;
            	Logger.Debug(TAG, fm.ToString());
            });
        }

        void FormTempHandler(string msgType, SmdpMessage smdp)
        {
            FormDefinitionMessage ftMessage = new FormDefinitionMessage();
            ftMessage.ParseMessage(smdp);
            if (smdp.Success)
            {
                HandleFormTemplateMessage(ftMessage);
            }
        }

        void HandleFormTemplateMessage(FormDefinitionMessage formTempMessage)
        {
            // The file name is the definition message's ToString text, placed in the forms folder.
            string path = FormStorage.This.GetFormPath(formTempMessage.ToString());
            FormBase receivedFormBase;
            if (formTempMessage.Save(path))
            {
                receivedFormBase = FormStorage.This.LoadFormBase(path);
            }
            else if (testing)//load existing form
            {
                receivedFormBase = FormStorage.This.GetFormBase(formTempMessage.DefId);
            }
            else
            {
                return;
            }

            if (receivedFormBase != null)
            {
                OnReceivedFormTemplate(receivedFormBase);
                // Waiting messages are re-rendered before Commit runs any callback left by an
                // earlier request for this definition.
                FormStorage.This.Commit(formTempMessage, receivedFormBase);
            }
        }

        void OnReceivedFormTemplate(FormBase formBase)
        {
        	List<MessageItem> list = msgService.Inbox.Items.Where(t=>t.IsForm).ToList();
            if (list.Count == 0)
            {
                return;
            }
            
            list.ForEach(m=>{
            	FormTextMessage fm = m.TextMessage as FormTextMessage;
            	// Only messages still waiting on this DefId are changed, and m.Update is called
            	// for each one changed.
            	if(fm.FormDefId == formBase.DefId && fm.WaitForDefinition){
                	fm.WaitForDefinition = false;
                    FormatFormText(formBase,fm);
                    m.Update();
                }
            });
        }

        //%FE:mobileId,formId,defId,m_UTC,NameID;
        void FormEraseHandler(string msgType, SmdpMessage smdp)
        {
            // One erase message object is reused, so each call overwrites the previous parse.
            this.formEraseMessage.Parse(smdp);

            if (smdp.Success)
            {
                FormStorage.This.Remove(formEraseMessage.NameId, formEraseMessage.DefId);
            }
        }

        public void ParseMessage(String msgType, SmdpMessage smdp)
        {
            FormTextMessage formMessage = new FormTextMessage();
            formMessage.ParseMessage(smdp.MessageType, smdp);

            if (smdp.Success)
            {
                // The text is set before the message enters the inbox, either rendered or as a
                // placeholder.
                InitFormTextMessage(formMessage);
                msgService.Inbox.AddTextMessage(formMessage);
            }

        }

        private void FormatFormText(FormBase formBase, FormTextMessage formMessage)
        {
            // The layout is looked up by the "formId-defId" key. The header field's index picks
            // which attribute is shown as the message summary, and signature attributes are passed
            // unconverted.
            FormHolder formHolder = FormStorage.This.GetFormHolder(formBase.ToString());
            var fld = formHolder.HeaderField;
            string attr = "";
            if (fld != null)
            {
                int idx = fld.Index;
                attr = formMessage.GetAttribute(idx, (formHolder.Fields[idx].Kind == FieldKind.Signature)); 
            }
            formMessage.Text = formHolder.GetDisplayableText(attr);
        }

        private void InitFormTextMessage(FormTextMessage formMessage)
        {
            int formDefId = formMessage.FormDefId;
            
            FormBase formBase = null;
            if (FormStorage.This.FormBases.ContainsKey(formDefId))
            {
                formBase = FormStorage.This.FormBases[formDefId];
                FormatFormText(formBase, formMessage);
            }
            else
            {
                formMessage.WaitForDefinition = true;
                // The localized text gets the DefId in place of {0}. FormId -1 makes QueryForm
                // request by DefId after 200 ms.
                String format = ServiceContainer.GetService<ILangStorage>().GetText("message_form_definition_not_available");
                formMessage.Text = string.Format(format, formDefId);
                FormKey key = new FormKey() 
                    { FormId = -1, DefId = formDefId };
                FormStorage.This.QueryForm(key, 200);
            }
        }
    }
}
