/*
 * Chooses how an EditText takes input, based on the num-lock type that SM67Message reports for a
 * data type. NUMERIC and ALPHA types reveal the keyboard button inside an included layout and
 * attach a KeyboardButtonWidget with the matching keyboard name. The two NUMLOCK_VISIBLE types
 * only change the EditText's input type, and NONE and any other value are just logged.
 */
using Android.App;
using Android.Text;
using Android.Views;
using Android.Widget;
using Cyritro.Service;
using static Cyritro.Service.Salmon.SM67Message;

namespace Cyritro.Presentation.Common.KeyboardButtonWidget
{
    public static class KeyboardSetup
    {
        public static void SetUpKeyboardButtons(Activity activity, View rootView,
            DataType sm67DataType, int includedId, EditText editText, string tag)
        {
            switch (Cyritro.Service.Salmon.SM67Message.This.GetNumLockTypeValue(sm67DataType))
            {
                case NumLockTypeFields.NUMERIC:
                    SetUpKeyboardButtonWidget(activity, rootView, includedId, editText, tag, "NUMERIC");
                    break;
                case NumLockTypeFields.ALPHA:
                    SetUpKeyboardButtonWidget(activity, rootView, includedId, editText, tag, "ALPHANUMERIC");
                    break;
                case NumLockTypeFields.NUMLOCK_VISIBLE_ON:
                    editText.InputType = InputTypes.ClassNumber;
                    break;
                case NumLockTypeFields.NUMLOCK_VISIBLE_OFF:
                    // The text class with the password variation masks the typed characters, and
                    // NoSuggestions turns off suggestions.
                    editText.InputType = InputTypes.ClassText | InputTypes.TextVariationPassword | InputTypes.TextFlagNoSuggestions;
                    break;
                case NumLockTypeFields.NONE:
                    Evteza.Diagnostics.Logger.Debug("KeyboardSetup", "NumLockTypeFields.NONE not implemented.");
                    break;
                default:
                    Evteza.Diagnostics.Logger.Debug("KeyboardSetup", "Other SM67DataType = " + sm67DataType);
                    break;
            }
        }

        private static void SetUpKeyboardButtonWidget(Activity activity, View rootView, int includedId, EditText editText, 
            string tag, string keyboardType)
        {
            // The button is looked up inside the view with includedId rather than across rootView,
            // so the MessageKeyboardButton id only has to be found within that included view.
            var view = rootView.FindViewById(includedId);

            var keyboardButton = view.FindViewById<Button>(Resource.Id.MessageKeyboardButton);
            keyboardButton.Visibility = ViewStates.Visible;
            // The tag is set on the EditText before the widget is constructed with it.
            editText.Tag = tag;

            var button = new KeyboardButtonWidget(activity, keyboardButton, editText, keyboardType);
        }
    }
}
