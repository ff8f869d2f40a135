/*
 * Android side of the form service, covering short popup messages and opening a form view. Both
 * overrides post their work to the UI thread through UIThreadRunnable. Each one looks up the
 * application or the view manager from ServiceContainer only when that posted action runs, not
 * when the method is called.
 */
using System;
using System.Text;
using Android.OS;
using Android.Widget;
using Cyritro.Service.Messaging.Form;
using Cyritro.Presentation.Messaging.Form;
using Cyritro.Presentation.Messaging;
using Evteza;
using Cyritro;
using Cyritro.Views;
using Android.App;
using Android.Content;

namespace Cyritro.Presentation.Messaging.Form
{
    public class CyritroFormService : FormService
    {
        public CyritroFormService(MessageBasePlugin msgPlugin) : base(msgPlugin)
        {

        }

        protected override void ShowMessageBox(string prompt = null)
        {
            UIThreadRunnable.RunOnUiThread(() =>
                                               {
                                                   var app = ServiceContainer.GetService<Android.App.Application>();
                                                   // A null or empty prompt falls back to the localized
                                                   // send text, so the popup always has a message.
                                                   var message = !string.IsNullOrEmpty(prompt)
                                                                     ? prompt
                                                                     : app.GetString(Resource.String.uiFormSend);


                                                   var toast = Cyritro.Views.PopupToast.MakeText(app.ApplicationContext, "Form", message,
                                                                            ToastLength.Short);
                                                   toast.Show();
                                               });
        }

        protected override void ShowForm(bool isEditable, FormOption formOption, string formKey)
        {
            UIThreadRunnable.RunOnUiThread(() =>
            {
                Bundle arg = new Bundle();
                // The FormOption travels as its integer value under "entry", and the form key
                // travels under "FormKey".
                arg.PutInt("entry", (int)formOption);
                arg.PutString("FormKey", formKey);

                var vw = ServiceContainer.GetService<IDroidViewManager>() as ViewManager;
                // An editable form opens the editor view. A read-only form opens the plain form
                // view with the same arguments.
                vw.ShowView(
                            isEditable ? MessageBasePlugin.FormEditorView : MessageBasePlugin.FormView,
                            arg);
            });
        }
    }
}
