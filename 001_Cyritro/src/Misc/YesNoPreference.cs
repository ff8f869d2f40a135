/*
 * A yes/no dialog preference whose stored boolean is the button last chosen. Opening the dialog
 * resets the value to false. Closing it stores the result if the change listener accepts it. Each
 * write persists the value and disables dependent preferences while it is false.
 */
using Android.Content;
using Android.Preferences;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Cyritro.Misc
{
    public class YesNoPreference : DialogPreference
    {
        bool result;

        public YesNoPreference(Context context, IAttributeSet attrs, int defStyle)
            : base(context, attrs, defStyle)
        {
        }

        /// <summary>
        /// Uses the platform's standard dialog-preference style attribute when no style is given.
        /// </summary>
        public YesNoPreference(Context context, IAttributeSet attrs)
            : this(context, attrs, Android.Resource.Attribute.DialogPreferenceStyle)
        {
        }

        public YesNoPreference(Context context)
            : this(context, null)
        {
        }

        protected override View OnCreateDialogView()
        {
            // The value is reset and persisted as false each time the dialog opens. A true result
            // therefore lasts only until the next opening.
            Value = false;
            return base.OnCreateDialogView();
        }

        protected override void OnDialogClosed(bool positiveResult)
        {
            base.OnDialogClosed(positiveResult);
            // If the listener rejects the change, the value stays at the false set when the dialog
            // opened.
            if (CallChangeListener(Java.Lang.Boolean.ValueOf(positiveResult)))
            {
                Value = positiveResult;
            }
        }

        public bool Value
        {
            get
            {
                return result;
            }
            set
            {
                result = value;
                PersistBoolean(value);
                // Passing !value disables dependent preferences while the value is false and
                // enables them when it is true.
                NotifyDependencyChange(!value);
            }
        }
    }
}
