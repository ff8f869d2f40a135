/*
 * Lets a long press on a button switch an edit field between numeric and alphanumeric input,
 * remembering the choice per field in shared preferences. The field's Tag is the preference key.
 * The constructor applies the saved mode, or the given default, to the field's input type and the
 * button's text. Each long press flashes the button by cross-fading two drawables and flips the
 * mode according to the button's own Tag. It then saves the new Tag value under the field's key.
 */
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Preferences;
using Android.Text;
using Android.Views;
using Android.Widget;
using Cyritro.Presentation.Common.KeyboardButtonWidget;
using Cyritro.Theme;
using System;
using Logger = Evteza.Diagnostics.Logger;

namespace Cyritro.Presentation.Common.KeyboardButtonWidget
{
    public class KeyboardButtonWidget
    {
        private EditText editText;
        private Activity activity;
        private Drawable startDrawable;
        private Drawable endDrawable;

        public const string ALPHANUMERIC = "ALPHANUMERIC";
        public const string NUMERIC = "NUMERIC";

        /// <summary>
        /// Static, so every instance shares it. It is assigned in SetKeyboardUserPref only when the
        /// field has a Tag.
        /// </summary>
        private static ISharedPreferences prefs;

        public KeyboardButtonWidget(Activity activity, Button button, EditText editText, string prefsDefault)
        {
            this.activity = activity;
            this.editText = editText;

            // Only a long press toggles the mode; normal clicks are not handled here.
            button.LongClick += (sender, e) => OnClick(sender, e);
            button.LongClickable = true;

            SetKeyboardUserPref(editText, button, prefsDefault);

            startDrawable = this.activity.Resources.GetDrawable(Resource.Drawable.red_rounded_light);
            endDrawable = this.activity.Resources.GetDrawable(Resource.Drawable.rounded_blue_bg);
        }

        private static void SetKeyboardUserPref(EditText editText, Button button, string prefsDefault)
        {
            // Without a Tag there is no preference key, so the input type and button text are left
            // as they are.
            if (editText.Tag == null)
            {
                Logger.Debug(button, "editText.Tag must be set");
                return;
            }

            prefs = PreferenceManager.GetDefaultSharedPreferences(Application.Context);

            string preference = prefs.GetString(editText.Tag.ToString(), prefsDefault);

            // A stored value other than the two constants changes nothing.
            switch (preference)
            {
                case ALPHANUMERIC:
                    editText.InputType = InputTypes.TextFlagNoSuggestions;
                    button.Text = editText.Context.Resources.GetString(Resource.String.inventory_alpha);
                    break;

                case NUMERIC:
                    editText.InputType = InputTypes.ClassNumber;
                    button.Text = editText.Context.Resources.GetString(Resource.String.inventory_numeric);
                    break;
            }
        }

        /// <summary>
        /// Replaces only the drawable the flash starts from; the end drawable stays the one loaded
        /// in the constructor.
        /// </summary>
        public void SetDrawable(Drawable start)
        {
            startDrawable = start;
        }

        private void Save(string value)
        {
            ISharedPreferencesEditor editor = prefs.Edit();
            editor.PutString(editText.Tag.ToString(), value);
            // Commit writes synchronously on the calling thread.
            editor.Commit();
        }

        private bool OnClick(object sender, EventArgs e)
        {
            Button button = (Button)sender;
            
            activity.RunOnUiThread(() =>
            {
                Drawable[] layers = new Drawable[2];
                Resources r = activity.Resources;
                layers[0] = startDrawable;
                layers[1] = endDrawable;

                TransitionDrawable crossfader = new TransitionDrawable(layers);
                crossfader.CrossFadeEnabled = true;
                button.SetBackgroundDrawable(crossfader);
                // Fades to the end drawable over 2000 ms; ReverseTransition, called right away,
                // fades back over 1000 ms.
                crossfader.StartTransition(2000);
                crossfader.ReverseTransition(1000);
            });
           
            // The button's Tag, not the saved preference, holds the current mode. ALPHANUMERIC
            // switches to numeric and NUMERIC switches to alphanumeric.
            string tag = button.Tag.ToString();
            switch (tag)
            {
                case KeyboardButtonWidget.ALPHANUMERIC:
                    editText.InputType = InputTypes.ClassNumber;
                    button.Tag = KeyboardButtonWidget.NUMERIC;
                    button.Text = activity.Resources.GetString(Resource.String.inventory_numeric);
                    break;

                case KeyboardButtonWidget.NUMERIC:
                    editText.InputType = InputTypes.TextFlagNoSuggestions;
                    button.Tag = KeyboardButtonWidget.ALPHANUMERIC;
                    button.Text = activity.Resources.GetString(Resource.String.inventory_alpha);
                    break;

                // Any other tag is only logged, and that unchanged tag string is still saved
                // below.
                default:
                    Logger.Debug(button, "default");
                    break;
            }

            Save(button.Tag.ToString());

            return true;
        }
    }
}
