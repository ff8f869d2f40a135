/*
 * Lets the driver enter a city and two-letter US state in a CommonDialog with two text editors,
 * prefilled from a "City,State" location, and reports the outcome through an
 * ELDManualLocationDialogResult. The constructor must fill the result and split the location
 * before Initialize builds the dialog, since the editors are prefilled from result.City and
 * result.State and labelled with the loaded strings. On Submit the entries are validated. A
 * failure shows a toast and rebuilds and reshows the dialog with the typed values, so the caller's
 * handler runs only after a valid Submit or a Cancel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Android.App;
using Android.Content;
using Android.Widget;
using Android.Views;
using Android.Content.Res;
using Android.Text;
using Android.Text.Method;
using Cyritro.Service.ELD;

using Cyritro;
using Cyritro.Views;

namespace Cyritro.Presentation.ELDDriver
{
    /// <summary>
    /// DriverId, StatusCode, Annotation and snapshot are passed through unchanged from the
    /// constructor; only Action, City and State come from the dialog.
    /// </summary>
    public class ELDManualLocationDialogResult
    {
        public ELDManualLocationDialogAction Action { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string DriverId { get; set; }
        public StatusCode StatusCode { get; set; }
        public string Annotation { get; set; }
        public IELDVehicleSnapshot snapshot { get; set; }
    }

    public class ELDManualLocationDialog
    {
        private CyritroApplication application;
        private List<string> stateAbbreviations;
        private ELDManualLocationDialogResult result;
        private CommonDialog dialog;

        #region Strings for labels

        string caption;
        string city;
        string state;
        string btnCancel;
        string btnSubmit;
        #endregion

        private Action<ELDManualLocationDialogResult> resultHandler = null;
        public ELDManualLocationDialog(string location, string driverId, StatusCode statusCode, string annotation, IELDVehicleSnapshot snapshot = null)
        {
            application = Evteza.ServiceContainer.GetService<Application>() as CyritroApplication;
            InitialiseUSStateAbbreviations();

            result = new ELDManualLocationDialogResult()
            {
                DriverId = driverId,
                StatusCode = statusCode,
                Annotation = annotation,
                snapshot = snapshot
            };

            SplitLocation(location);

            GetStringsForLabels();
            Initialize();

        }

        /// <summary>
        /// show edit location dialog box
        /// </summary>
        /// <returns></returns>
        public ELDManualLocationDialog ShowDialog(Action<ELDManualLocationDialogResult> resultHander)
        {
            resultHandler = resultHander;
            dialog.ShowDialog(DialogResultHander);
            return this;
        }

        private void DialogResultHander(DialogResult dr)
        {
            // Submit is recognised by the button's label text, and any other result counts as
            // Cancel. A cancelled result still carries the last prefilled or typed City and State.
            result.Action = dr.ButtonResult.Equals(btnSubmit) ? ELDManualLocationDialogAction.Submit : ELDManualLocationDialogAction.Cancel;
            if (result.Action == ELDManualLocationDialogAction.Submit)
            {
                // The editors' values arrive in InputResult separated by '\r', city first; if
                // there is no second part, State keeps its earlier value.
                string[] input = dr.InputResult.Split('\r');
                if (input != null && input.Any())
                {
                    result.City = input[0];
                    if (input.Length > 1)
                        result.State = input[1];
                }

                if (!Validate())
                {
                    // Dropping the old dialog and calling Initialize again rebuilds it with the
                    // values just typed as prefill, then reuses this same handler.
                    dialog = null;
                    Initialize();
                    dialog.ShowDialog(DialogResultHander);
                    return;
                }
            }
            dialog = null;
            resultHandler?.Invoke(result);
        }

        /// <summary>
        /// split location into city and state
        /// </summary>
        /// <param name="location"></param>
        private void SplitLocation(string location)
        {
            location = location.Trim();
            // Splits only when a comma appears after the first character: "Austin,TX" gives City
            // "Austin" and State "TX", while text without a comma leaves both null. The parts are
            // not trimmed, so "Austin, TX" gives State " TX", and any parts after the second are
            // dropped.
            if (location.IndexOf(',') > 0)
            {
                string[] parts = location.Split(',');
                result.City = parts[0];
                result.State = parts[1];
            }
        }

        void GetStringsForLabels()
        {
            caption = application.GetString(Resource.String.Manual_location_title);
            city = application.GetString(Resource.String.Manual_location_selected_city);
            state = application.GetString(Resource.String.Manual_location_selected_state);
            btnCancel = application.GetString(Resource.String.Manual_location_btn_cancel);
            btnSubmit = application.GetString(Resource.String.Manual_location_btn_submit);
        }
        private void Initialize()
        {

            List<String> buttonLabels = new List<String> { btnCancel, btnSubmit };
            // The state field is forced to capitals and cut at two characters, matching the
            // two-letter codes IsValidState accepts.
            var filters = new IInputFilter[] { new InputFilterAllCaps(), new InputFilterLengthFilter(2) };

            var city_InputType = InputTypes.TextFlagNoSuggestions;
            var state_InputType = InputTypes.TextFlagNoSuggestions | InputTypes.TextFlagCapCharacters;


            this.dialog = new CommonDialog(caption, buttonLabels)
            .AddEditorView(result.City, null, false, 0, city, city_InputType, null,false)
            .AddEditorView(result.State, null, false, 0, state, state_InputType,filters,true);

            dialog.AutoHideSeconds = 30;
        }


        /// <summary>
        /// Validation on city, state
        /// </summary>
        /// <returns></returns>
        private bool Validate()
        {
            //city & state validation
            if (!IsValidCity(result.City))
            {
                var msg = application.GetString(Resource.String.invalid_city);
                ShowToast(msg);
                return false;
            }

            if (!IsValidState(result.State))
            {
                var msg = application.GetString(Resource.String.invalid_state);
                ShowToast(msg);
                return false;
            }

            //Combined validation
            var inputTxt = $"{result.City}, {result.State}";
            // City is measured trimmed in IsValidCity but untrimmed here, so a valid city padded
            // with spaces can still push "City, State" past 60. Without padding, the string is 6
            // to 60 characters once both earlier checks pass.
            if (inputTxt.Length < 5 || inputTxt.Length > 60)
            {
                var msg = application.GetString(Resource.String.invalid_location);
                ShowToast(msg);
                return false;
            }            
            return true;
        }

        /// <summary>
        /// validate city - must have 2 to 56 characters
        /// </summary>
        /// <param name="city"></param>
        private bool IsValidCity(string city)
        {
            int len = city.Trim().Length;
            if (len < 2 || len > 56)
                return false;

            return true;
        }

        /// <summary>
        /// validate state - it must be two character United States state abbreviation recognized by the system
        /// </summary>
        /// <param name="state"></param>
        private bool IsValidState(string state)
        {
            // Exact, case-sensitive match against the us_state_abbreviation_array resource; a null
            // state matches nothing and fails.
            return stateAbbreviations.Any(x => x.Equals(state));                      
        }
        /// <summary>
        ///  Display a Toast msg
        /// </summary>
        /// <param name="text"></param>
        private void ShowToast(string text)
        {
            var toast = Toast.MakeText(application.ApplicationContext, text, ToastLength.Long);
            toast.SetGravity(GravityFlags.Bottom, 0, 0);
            toast.Show();
        }

        private void InitialiseUSStateAbbreviations()
        {
            // Loaded once per dialog, before any validation can run.
            stateAbbreviations = application.Resources.GetStringArray(Resource.Array.us_state_abbreviation_array).ToList(); 
        }
    }
}
