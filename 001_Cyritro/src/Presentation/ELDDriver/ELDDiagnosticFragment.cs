/*
 * Builds a diagnostics table for the driver screen. Each refresh copies the service's current
 * diagnostic events and adds a placeholder for every known code that has no event yet. It then
 * draws two sections, data diagnostics and malfunctions, each with a header row and sorted by
 * description. An event whose time is DateTime.MinValue shows OK with an empty time. Any other
 * event shows WARNING if it is a diagnostic, or ERROR if it is a malfunction, with its local time.
 * refreshData clears and refills the table field, so it can only run after OnCreateView has
 * assigned that field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using Cyritro.Presentation.ELD;
using Cyritro.Service.ELD;

namespace Cyritro.Presentation.ELDDriver
{
    public class ELDDiagnosticFragment : ELDFragment
    {
        /// <summary>
        /// Receives every row from addRow, and refreshData empties it first so repeated refreshes
        /// do not stack rows.
        /// </summary>
        private TableLayout table;
        /// <summary>
        /// Rebuilt from scratch on each refresh by generateFullEventList, then split by type for
        /// display.
        /// </summary>
        private List<ELDDiagnosticEvent> diagnosticEventList;

        public ELDDiagnosticFragment() : base(408, "ELDDiagnosticFragment")
        {

        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var viewGroup = base.OnCreateView(inflater, container, savedInstanceState);
            // The inherited second bar is taken out of the parent layout, so this screen shows
            // only its own content.
            parentEldFragment.RemoveView(secondBarLayout);

            // With attachToRoot set to true, the diagnostics layout goes straight into rootLayout,
            // and the table is then looked up through the view returned by the base class.
            inflater.Inflate(Resource.Layout.elddiagnosticlayout, rootLayout, true);

            table = viewGroup.FindViewById<TableLayout>(Resource.Id.table_layout);

            Activity.Title = GetString(Resource.String.eld_fragment_diagnostic);

            // This must come after the table lookup above, because refreshData immediately calls
            // RemoveAllViews on it.
            refreshData();

            return viewGroup;
        }

        private void RefreshButton_Click(object sender, EventArgs e)
        {
            refreshData();
        }

        void refreshData()
        {
            table.RemoveAllViews();

            generateFullEventList();

            // The header row is passed UNKNOWN, but addRow ignores the state for headers and
            // writes the state column title instead.
            var allDataEvents = diagnosticEventList.Where(x => x.Type == ELDDiagnosticEventType.DIAGNOSTIC).OrderBy(x => x.Description).ToList();
            addRow(Resources.GetString(Resource.String.eld_fragment_diagnostic_data_events), ELDDiagnosticState.UNKNOWN, Resources.GetString(Resource.String.eld_fragment_diagnostic_datetime), true);

            foreach (var dataEvent in allDataEvents)
            {
                string description = getDescription(dataEvent);

                // A placeholder added with DateTime.MinValue gives state OK and an empty time,
                // while a real event at any other time gives WARNING and its time converted with
                // ToLocalTime.
                addRow(description, dataEvent.EventDateTime == DateTime.MinValue ? ELDDiagnosticState.OK : ELDDiagnosticState.WARNING, dataEvent.EventDateTime == DateTime.MinValue ? "" : dataEvent.EventDateTime.ToLocalTime().ToString());
            }

            var allMalfunctionEvents = diagnosticEventList.Where(x => x.Type == ELDDiagnosticEventType.MALFUNCTION).OrderBy(x => x.Description).ToList();
            addRow(Resources.GetString(Resource.String.eld_fragment_diagnostic_malfunction_events), ELDDiagnosticState.UNKNOWN, Resources.GetString(Resource.String.eld_fragment_diagnostic_datetime_malfunction), true);

            foreach (var malfunctionEvent in allMalfunctionEvents)
            {
                string description = getDescription(malfunctionEvent);

                // Malfunctions use ERROR, which addRow colours orange, whereas diagnostics use
                // WARNING, which it colours red.
                addRow(description, malfunctionEvent.EventDateTime == DateTime.MinValue ? ELDDiagnosticState.OK : ELDDiagnosticState.ERROR, malfunctionEvent.EventDateTime == DateTime.MinValue ? "" : malfunctionEvent.EventDateTime.ToLocalTime().ToString());
            }
        }

        /// <summary>
        /// Appends one line per troubleshoot code to the event description. Each code is used as
        /// the name of a string resource in the app package. If the lookup fails, GetIdentifier
        /// returns 0 and GetString throws, which is caught, so the line still appears as "- " with
        /// empty text. For example, "Power" with two resolvable codes becomes "Power\n- textA\n-
        /// textB".
        /// </summary>
        string getDescription(ELDDiagnosticEvent item)
        {
            string description = item.Description;
            if (item.TroubleshootCode != null)
            {
                foreach (var code in item.TroubleshootCode)
                {
                    string tmpDescription = "";

                    int tmpId = 0;

                    try
                    {
                        tmpId = Activity.Resources.GetIdentifier(code, "string", Activity.ApplicationContext.PackageName);

                        tmpDescription = Resources.GetString(tmpId);
                    }
                    catch (Exception)
                    {

                    }

                    description += $"\n- {tmpDescription}";
                }
            }

            return description;
        }

        /// <summary>
        /// Inflates one row, fills the description and time, and then styles it. A header row gets
        /// a gray background that is darker in night mode, bold text, and the state column title.
        /// Any other row shows the state's enum name in the state colour.
        /// </summary>
        void addRow(string description, ELDDiagnosticState state, string datetime, bool isHeader = false)
        {
            var lp = new TableLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
            // These margin values are in pixels, not density-independent units.
            lp.SetMargins(10, 10, 10, 10);
            // The row is inflated without a parent, so its layout parameters come from lp when it
            // is added to the table.
            TableRow tr = (TableRow)inflater.Inflate(Resource.Layout.elddiagnosticlayout_tr, null);

            var textViewDescription = getTextView(tr, Resource.Id.textview_description);
            textViewDescription.SetText(description, TextView.BufferType.Normal);

            var textViewState = getTextView(tr, Resource.Id.textview_state);

            var textViewDateTime = getTextView(tr, Resource.Id.textview_datetime);
            textViewDateTime.SetText(datetime, TextView.BufferType.Normal);

            if (isHeader)
            {
                if (isNightMode)
                    tr.SetBackgroundColor(Color.DarkGray);
                else
                    tr.SetBackgroundColor(Color.LightGray);

                textViewState.SetText(Resources.GetString(Resource.String.eld_fragment_diagnostic_state), TextView.BufferType.Normal);

                textViewDescription.SetTypeface(null, TypefaceStyle.Bold);
                textViewState.SetTypeface(null, TypefaceStyle.Bold);
                textViewDateTime.SetTypeface(null, TypefaceStyle.Bold);
            }
            else
            {
                textViewState.SetText(state.ToString(), TextView.BufferType.Normal);

                // OK is dark green, ERROR orange and WARNING red. UNKNOWN blanks the enum name
                // written just above, so a non-header UNKNOWN row shows no state.
                switch (state)
                {
                    case ELDDiagnosticState.OK:
                        textViewState.SetTextColor(Color.DarkGreen);
                        break;
                    case ELDDiagnosticState.ERROR:
                        textViewState.SetTextColor(Color.Orange);
                        break;
                    case ELDDiagnosticState.WARNING:
                        textViewState.SetTextColor(Color.Red);
                        break;
                    case ELDDiagnosticState.UNKNOWN:
                        textViewState.SetText("", TextView.BufferType.Normal);
                        break;
                }
            }

            table.AddView(tr, lp);
        }

        private TextView getTextView(TableRow tr, int viewId)
        {
            return (TextView)tr.FindViewById(viewId);
        }

        /// <summary>
        /// Copies the service's events into a new list, so adding placeholders never grows the
        /// service's own collection. Placeholders are added only for codes not already present.
        /// </summary>
        void generateFullEventList()
        {
            diagnosticEventList = new List<ELDDiagnosticEvent>(eldService.CurrentELDDiagnosticEvents);

            // Data diagnostic placeholders use codes "1" to "5", and the malfunction placeholders
            // below use letter codes. A code is matched against MalfunctionDiagnosticCode.
            addDiagnosticEvent(Resource.String.data_transfer_data_event, "4", ELDDiagnosticEventType.DIAGNOSTIC, DateTime.MinValue);
            addDiagnosticEvent(Resource.String.engine_synch_data_event, "2", ELDDiagnosticEventType.DIAGNOSTIC, DateTime.MinValue);
            addDiagnosticEvent(Resource.String.missing_data_elements_event, "3", ELDDiagnosticEventType.DIAGNOSTIC, DateTime.MinValue);
            addDiagnosticEvent(Resource.String.unidentified_driving_event, "5", ELDDiagnosticEventType.DIAGNOSTIC, DateTime.MinValue);
            addDiagnosticEvent(Resource.String.power_data_event, "1", ELDDiagnosticEventType.DIAGNOSTIC, DateTime.MinValue);

            addDiagnosticEvent(Resource.String.data_recording_event, "R", ELDDiagnosticEventType.MALFUNCTION, DateTime.MinValue);
            addDiagnosticEvent(Resource.String.data_transfer_event, "S", ELDDiagnosticEventType.MALFUNCTION, DateTime.MinValue);
            addDiagnosticEvent(Resource.String.engine_synch_event, "E", ELDDiagnosticEventType.MALFUNCTION, DateTime.MinValue);
            addDiagnosticEvent(Resource.String.positioning_compliance_event, "L", ELDDiagnosticEventType.MALFUNCTION, DateTime.MinValue);
            addDiagnosticEvent(Resource.String.power_compliance_event, "P", ELDDiagnosticEventType.MALFUNCTION, DateTime.MinValue);
            addDiagnosticEvent(Resource.String.timing_compliance_event, "T", ELDDiagnosticEventType.MALFUNCTION, DateTime.MinValue);
        }

        /// <summary>
        /// A code already carried by any event, whatever its type, blocks the placeholder. A
        /// placeholder always has DateTime.MinValue as its time, so it is displayed as OK.
        /// </summary>
        void addDiagnosticEvent(int descriptionId, string code, ELDDiagnosticEventType type, DateTime dateTime)
        {
            if (!(diagnosticEventList.Where(x => x.MalfunctionDiagnosticCode == code).Count() > 0))
            {
                diagnosticEventList.Add(new ELDDiagnosticEvent(GetString(descriptionId), code, type, dateTime, null));
            }
        }
    }
}
