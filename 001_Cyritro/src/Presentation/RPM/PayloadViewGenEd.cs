/*
 * Edits one task's value as a whole number. The field starts from the actual value, or from the
 * planned value when no actual value is set, and the plus and minus buttons step it by one. Enter
 * stores the text as the task's actual value and submits it to the active route.
 */
using System;
using Android.Graphics;
using Android.Views;
using Android.Widget;

using Cyritro.Service.RPM;
using RPM = Cyritro.Presentation.RPM;
using Cyritro.Presentation;

namespace Cyritro.Presentation.RPM
{
    class PayloadViewGenEd : RpmBaseView
    {
        private const string TAG = "PayloadViewGenEd";

        View rootView;
        TextView stopNameText;
        TextView editText;
        Button btnEnter;
        ImageButton btnDecrement;
        ImageButton btnIncrement;

        public PayloadViewGenEd()
            : base(321, "PayloadViewGenEd")
        {
        }

        public override Android.Views.View OnCreateView(Android.Views.LayoutInflater inflater,
                                                                        Android.Views.ViewGroup container,
                                                                        Android.OS.Bundle savedInstanceState)
        {
            if (RouteRequired) return null;   // if no route, return disabled page

            base.OnCreateView(inflater, container, savedInstanceState);

            this.Activity.Title = GetString(Resource.String.rpm_title_current_route);
            this.rootView = inflater.Inflate(Resource.Layout.rpm_genericedit, container, false);
            this.stopNameText = rootView.FindViewById<TextView>(Resource.Id.txtGenEdPayloadName);
            this.editText = rootView.FindViewById<TextView>(Resource.Id.etxtGenEdPayloadValue);
            this.btnDecrement = rootView.FindViewById<ImageButton>(Resource.Id.btnGenEdDecrement);
            this.btnIncrement = rootView.FindViewById<ImageButton>(Resource.Id.btnGenEdIncrement);
            this.btnEnter = rootView.FindViewById<Button>(Resource.Id.btnGenEdEnter);
            stopNameText.Text = Payload.Name;
            editText.Text = !string.IsNullOrEmpty(Task.ActualValueText) ? Task.ActualValueText : Task.PlannedValueText;
            InitButtons();
            return rootView;
        }

        private void InitButtons()
        {
            btnIncrement.Click += (a, b) =>
            {
                editText.Text = CrementValue(editText.Text);
            };

            btnDecrement.Click += (a, b) =>
            {
                editText.Text = CrementValue(editText.Text, true);
            };

            // The text is read before Finish, and the route is told of the change only after the
            // task holds the new value.
            btnEnter.Click += (a, b) =>
            {
                string state = editText.Text;
                Finish();
                Task.ActualValueText = state;
                ActiveRoute.ProcessPayloadStateSubmit(jd, -1, state);
            };
        }

        /// <summary>
        /// Steps a numeric string by one and clamps the result at zero; empty text is returned
        /// unchanged. For example, "7" becomes "8" going up and "6" going down, while "0" going
        /// down gives -1, which is clamped to "0". Text that is not a whole number makes int.Parse
        /// throw.
        /// </summary>
        private string CrementValue(string textValue, bool decrement = false)
        {
            if (string.IsNullOrEmpty(textValue)) return textValue;
            int curCount = int.Parse(textValue);
            curCount = !decrement ? curCount + 1 : curCount - 1;
            curCount = Math.Max(0, curCount);

            return curCount.ToString();
        }

    }
}
