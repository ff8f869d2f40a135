/*
 * Binds a form view to its holder, text message, option, message item and key, and has it build
 * its view, refresh its fields and finish.
 */
namespace Cyritro.Presentation.Messaging.Form
{
    using System;
    using Service.Messaging;
    using Service.Messaging.Form;

    public interface IFormView
    {
        FormHolder FormHolder { get; set; }
        FormTextMessage FormMessage { get; set; }
        FormOption FormOption { get; set; }
        MessageItem Item { get; set; }
        IMessageService MsgService { get; }
        String FormKey { get; set; }
        void Finish();
        void UpdateFields();
        void BuildView();
    }
}
