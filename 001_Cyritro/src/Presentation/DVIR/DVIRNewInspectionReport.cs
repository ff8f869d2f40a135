/*
 * Drives the screen for starting a new inspection report. It shows a tab host with a tractor tab,
 * a first-trailer tab and, unless the SM67 setting hides it, a second-trailer tab, each showing a
 * section fragment of part checkboxes in a shared content area. Each new instance resets the
 * static selection lists and report item, and those fragments fill them in as parts are toggled.
 * Submit packs the collected defect values, the remarks text and the trailer labels into a bundle
 * and opens the review page. Long-pressing the selected trailer tab lets the user rename its
 * label.
 */
using System;
using System.Collections.Generic;
using System.Text;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Util;

using Cyritro.Service.DVIR;
using Cyritro.Service.Salmon;
using Cyritro.Views;

namespace Cyritro.Presentation.DVIR
{
    class DVIRNewInspectionReport : DVIRBaseView
    {
        public const string TAG = "DVIRNewInspectionReport";

        /// <summary>
        /// These are the tab tags. They identify tabs in SetCurrentTabByTag and HandleTabChanged,
        /// and renaming never changes them.
        /// </summary>
        private string TAB_Tractor = "";
        private string TAB_Trailer1 = "";
        private string TAB_Trailer2 = "";

        /// <summary>
        /// This is the text shown on the trailer tabs and sent as the trailer names on submit. A
        /// rename updates these fields, not the tags.
        /// </summary>
        private string TabTrailer1Label = "";
        private string TabTrailer2Label = "";

        private string comments = "";

        private View rootView;
        private TabHost tabHost;

        private ImageView submitButton;
        private ImageView cancelButton;
        private ImageView remarksButton;

        private TractorFragment tractorFragment;
        private Trailer1Fragment trailer1Fragment;
        private Trailer2Fragment trailer2Fragment;

        /// <summary>
        /// Shared with the section fragments, which write defect flags into it. Its defect values
        /// go into the submit bundle.
        /// </summary>
        public static DVIRInspectionReportItem reportItem;

        /// <summary>
        /// Part-type ids currently checked in each section. SectionFragment reads these to restore
        /// its checkboxes when a tab's grid is rebuilt.
        /// </summary>
        public static List<int> tractorSelection;
        public static List<int> trailer1Selection;
        public static List<int> trailer2Selection;

        CommonDialog dialog;

        public DVIRNewInspectionReport(string Trailer1Name = "", string Trailer2Name = "") : base (ViewNumber.DVIR_New_Inspection_Report, TAG)
        {
            IsTopLevel = false;
            this.TAB_Trailer1 = Trailer1Name;
            this.TAB_Trailer2 = Trailer2Name;

            // Each new screen starts with empty selections and a fresh report item, replacing
            // whatever a previous instance collected.
            tractorSelection = new List<int>();
            trailer1Selection = new List<int>();
            trailer2Selection = new List<int>();

            reportItem = new DVIRInspectionReportItem("");
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            //Set the default tab names
            TAB_Tractor = GetString(Resource.String.DVIR_Tab_Tractor);

            // A label falls back to the resource string only while it is unset, so a label already
            // set on this instance is kept.
            if (string.IsNullOrEmpty(TabTrailer1Label))
                TabTrailer1Label = GetString(Resource.String.DVIR_Tab_Trailer1);

            if (string.IsNullOrEmpty(TabTrailer2Label))
                TabTrailer2Label = GetString(Resource.String.DVIR_Tab_Trailer2);

            // An empty trailer name passed to the constructor falls back to the default tab name.
            if (string.IsNullOrEmpty(TAB_Trailer1))
                TAB_Trailer1 = GetString(Resource.String.DVIR_Tab_Trailer1);

            if (string.IsNullOrEmpty(TAB_Trailer2))
                TAB_Trailer2 = GetString(Resource.String.DVIR_Tab_Trailer2);

            // One fragment is created per tab here and reused on every tab switch.
            tractorFragment = new TractorFragment();
            trailer1Fragment = new Trailer1Fragment();
            trailer2Fragment = new Trailer2Fragment();
        }

        public override void OnResume()
        {
            base.OnResume();

            //HACK: so it loads the actual screen when it is re-visited
            tabHost.SetCurrentTabByTag(TAB_Trailer1);
            // Selecting a different tab first makes the switch to Tractor a real change.
            // TabChanged then fires and the tractor grid is pushed into the content area, even
            // when Tractor was already current.
            tabHost.SetCurrentTabByTag(TAB_Tractor);
        }

        public override void OnDestroy()
        {
            // Closes a rename dialog that is still open so it does not outlive the screen. The
            // dialog's own callback also clears this field.
            if (dialog != null)
            {
                dialog.Dismiss();
                dialog = null;
            }

            base.OnDestroy();
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            // The second bar and its buttons are looked up inside this layout, so the button setup
            // below depends on this inflate.
            rootView = inflater.Inflate(Resource.Layout.DVIRTabLayout, container, false);
            this.secondBarLayout = rootView.FindViewById<LinearLayout>(Resource.Id.secondBarNav);
            this.submitButton = secondBarLayout.FindViewById<ImageView>(Resource.Id.btnSecondBarSubmit);
            this.cancelButton = secondBarLayout.FindViewById<ImageView>(Resource.Id.btnSecondBarCancel);
            this.remarksButton = secondBarLayout.FindViewById<ImageView>(Resource.Id.btnSecondBarRemarks);

            InitButtons();
            Activity.Title = GetString(Resource.String.DVIR_Report_Update_Title);
            initializeTab();

            return rootView;
        }



        void InitButtons()
        {
            //Submit button
            (this.submitButton as View).Visibility = ViewStates.Visible;
            this.submitButton.SetImageResource(getResourceIdFromTheme(Resource.Attribute.validateIcon));
            (this.submitButton as View).Click += delegate
            {
                // DVIRReview sends the same bundle keys to the review page. This path always marks
                // the update as a pre-trip inspection.
                var bundle = new Bundle();
                bundle.PutInt("version", 1);

                bundle.PutString("values", reportItem.Defects.DefectValues);
                // The remarks come from the static text that the remarks screen saves.
                bundle.PutString("comment", DVIRRemarks.Comments);
                // Sends the displayed labels (renamed or default), not the tab tags.
                bundle.PutString("trailer1", this.TabTrailer1Label);
                bundle.PutString("trailer2", this.TabTrailer2Label);

                bundle.PutInt("updateType", (int)Cyritro.Service.DVIR.Diatoms.DvirReportUpdateType.PreTripInspection);
                // The report id is the current UTC tick count in 100-nanosecond units, so the id
                // changes with each press of Submit.
                bundle.PutString("reportId", Clock.UtcNow.Ticks.ToString());

                jd.ShowView(ViewNumber.DVIR_Review_Page, bundle);
            };

            //Cancel button
            (this.cancelButton as View).Visibility = ViewStates.Visible;
            this.cancelButton.SetImageResource(getResourceIdFromTheme(Resource.Attribute.cancelIcon));
            (this.cancelButton as View).Click += delegate
            {
                // Goes to the report list without building a bundle.
                jd.ShowView(ViewNumber.DVIR_Report_List, null);
            };

            //Remarks button
            (this.remarksButton as View).Visibility = ViewStates.Visible;
            this.remarksButton.SetImageResource(getResourceIdFromTheme(Resource.Attribute.remarksIcon));
            (this.remarksButton as View).Click += delegate
            {
                // The remarks screen writes DVIRRemarks.Comments, which Submit reads later.
                jd.ShowView(ViewNumber.DVIR_Remarks, null);
            };
        }

        void ShowRenameDialog( int tabId)
        {
            // A long press acts only on the tab already selected, so a trailer tab must be
            // selected before it can be renamed.
            if (tabHost.CurrentTab != tabId)
                return;

            var ctx = Application.Context;

            // tabId 1 means the first trailer and any other value the second. The title shows the
            // tab tag, which can differ from a renamed label.
            var title = string.Format(ctx.GetString(Resource.String.DVIR_Rename_Title), (tabId == 1 ? TAB_Trailer1 : TAB_Trailer2));
            var ok = ctx.GetString(Resource.String.OK);
            var rename = ctx.GetString(Resource.String.dvir_rename);
            var buttons = new List<string>() { ok, rename };
            var message = ctx.GetString(Resource.String.DVIR_Rename_Message);

            // Kept in a field so that OnDestroy can dismiss it.
            dialog = new CommonDialog(title, buttons)
                .AddContent(message, false)
                .AddEditorView();

            dialog.ShowDialog((r) => {
                // Cleared first so that OnDestroy does not dismiss a dialog that is already
                // closed.
                dialog = null;
                
                // Nothing changes when OK was pressed or the input is empty. Only the rename
                // button with some text applies a new label.
                if (string.IsNullOrEmpty(r.InputResult) || rename != r.ButtonResult)
                    return;

                var label = r.InputResult;
                // Indicator children follow tab order, so index tabId is the trailer tab whose
                // label view is updated directly.
                var tf = (TextView)tabHost.TabWidget.GetChildAt(tabId).FindViewById(Resource.Id.label);
                tf.SetText(label, TextView.BufferType.Normal);
                // Only the stored label changes. The tag stays the same, so tab switching still
                // matches.
                switch(tabId)
                {
                    case 1:
                        this.TabTrailer1Label = label;
                        break;
                    case 2:
                        this.TabTrailer2Label = label;
                        break;
                    default:
                    break;
                }
            });
        }

        void HandleTabChanged(object sender, TabHost.TabChangeEventArgs e)
        {
            // The tag decides which reused fragment replaces the content, and a tag that matches
            // none is ignored.
            if (e.TabId.Equals(TAB_Tractor))
            {
                pushFragments(e.TabId, tractorFragment);
            }
            else if (e.TabId.Equals(TAB_Trailer1))
            {
                pushFragments(e.TabId, trailer1Fragment);
            }
            else if (e.TabId.Equals(TAB_Trailer2))
            {
                pushFragments(e.TabId, trailer2Fragment);
            }
        }
        public void initializeTab()
        {
            // Setup must run before tabs are added to a TabHost that comes from a layout.
            tabHost = rootView.FindViewById<TabHost>(Android.Resource.Id.TabHost);
            tabHost.Setup();

            //Remember which tab is selected
            int selectedTab = tabHost.CurrentTab;
            //Force Tractor tab by default
            tabHost.SetCurrentTabByTag(TAB_Tractor);
            // ClearAllTabs removes the existing indicators, so every tab and its long-click
            // handler is added again below.
            tabHost.ClearAllTabs();

            // Tractor tab spec
            TabHost.TabSpec spec = tabHost.NewTabSpec(TAB_Tractor);
            // All tabs share one content container. pushFragments chooses the visible section, not
            // the tab spec.
            spec.SetContent(Android.Resource.Id.TabContent);
            // The tractor tab uses its tag as its text, while the trailer tabs use their labels.
            spec.SetIndicator(createTabView(TAB_Tractor, 0));
            tabHost.AddTab(spec);
            // Trailer1 tab spec
            spec = tabHost.NewTabSpec(TAB_Trailer1);
            spec.SetContent(Android.Resource.Id.TabContent);
            spec.SetIndicator(createTabView(TabTrailer1Label, 0));
            tabHost.AddTab(spec);
            // Child 1 is the first trailer's indicator. This index must match the tabId that
            // ShowRenameDialog checks against CurrentTab.
            tabHost.TabWidget.GetChildAt(1).LongClick += (object s, View.LongClickEventArgs args) => 
                {
                    ShowRenameDialog(1);
                };

            // Trailer2 tab spec (only if SM67 config allows it)
            if (SM67Message.This.GetShowTypeValue(SM67Message.DataType.ShowTrailer2) != SM67Message.ShowTypeFields.HIDE)
            {
                spec = tabHost.NewTabSpec(TAB_Trailer2);
                spec.SetContent(Android.Resource.Id.TabContent);
                spec.SetIndicator(createTabView(TabTrailer2Label, 0));
                tabHost.AddTab(spec);
                // When the second trailer tab is present, it is child 2.
                tabHost.TabWidget.GetChildAt(2).LongClick += (object s, View.LongClickEventArgs args) => 
                {
                    ShowRenameDialog(2);
                };
            }

            //Restore previously selected tab if applicable
            if (selectedTab == 1)
            {
                //Tractor first, then Trailer1
                tabHost.SetCurrentTabByTag(TAB_Tractor);
                tabHost.SetCurrentTabByTag(TAB_Trailer1);
            }
            else if (selectedTab == 2)
            {
                //Tractor first, then Trailer2
                tabHost.SetCurrentTabByTag(TAB_Tractor);
                tabHost.SetCurrentTabByTag(TAB_Trailer2);
            }

            // Removing the handler before adding it keeps a single subscription when initializeTab
            // runs again on the same tab host.
            tabHost.TabChanged -= HandleTabChanged;
            tabHost.TabChanged += HandleTabChanged;
        }

        public void pushFragments(string tag, Fragment fragment)
        {
            FragmentManager manager = FragmentManager;
            FragmentTransaction ft = manager.BeginTransaction();
            // Replace leaves only this section in the tab content area. The fragment's
            // OnCreateView then runs again and rebuilds its grid from the static selections.
            ft.Replace(Android.Resource.Id.TabContent, fragment);
            ft.Commit();
        }

        private View createTabView(string text, int drawableId)
        {
            View tabview = LayoutInflater.From(this.Activity).Inflate(Resource.Layout.DVIRTabCell, null);
            // Every call in this class passes 0, so the cell's icon stays as the layout defines
            // it.
            if (drawableId > 0)
            {
                ImageView icon = (ImageView)tabview.FindViewById(Resource.Id.iconButton);
                icon.SetImageDrawable(this.Resources.GetDrawable(drawableId));
            }

            TextView tv = (TextView)tabview.FindViewById(Resource.Id.label);
            tv.SetText(text, TextView.BufferType.Normal);

            return tabview;
        }
    }
}
