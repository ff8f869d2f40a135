/*
 * Editable variant of the form view. It adds a send action to the options menu and decides whether
 * the parameter field can be edited. Choosing send passes this view to the registered
 * FormService's SendMessage; any other item goes to the base view.
 */
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Util;
using Cyritro.Views;
using Cyritro.Service.Messaging.Form;
using Cyritro.Service;
using Cyritro;
using Evteza;

namespace Cyritro.Presentation.Messaging.Form
{
    public class FormEditorView : FormView
    {
        /// <summary>
        /// Only an empty TextField changes: it is enabled for a canned form and disabled otherwise.
        /// A missing field, a non-text field or a field that already has text stays as it was.
        /// </summary>
        protected override void EnableParamField(bool isCannedForm)
        {
            var field = formHolder.ParamField;

            if (null == field)
                return;

            if (field is TextField)
            {
                var textField = field as TextField;

                if (string.IsNullOrEmpty(textField.Text))
                    textField.Enabled = isCannedForm;
            }
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            inflater.Inflate(Resource.Menu.form_menu, menu);
        }

        /// <summary>
        /// Overrides the base with an empty body, so the menu is not changed before it is shown.
        /// </summary>
        public override void OnPrepareOptionsMenu(IMenu menu)
        {
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                case Resource.Id.action_send_form:
                    {
                        ServiceContainer.GetService<FormService>().SendMessage(this);
                    }
                    return true;
            }

            return base.OnOptionsItemSelected(item);
        }
    }
}
