/*
 * Shows the part checklist for one vehicle section as a grid of checkboxes and records the user's
 * choices. Each time the view is created, it lists the section's part-type enum in name order and
 * makes one checkbox per member, labelled from a string resource. It checks those whose ids are in
 * the matching static selection list of DVIRNewInspectionReport. A click on a grid item toggles
 * the checkbox, updates that list to match, and uses reflection to set the defect property of the
 * same name on the shared report item.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Util;

using Cyritro.Service.DVIR;
using Java.Util;

namespace Cyritro.Presentation.DVIR
{
    class SectionFragment : Fragment, AdapterView.IOnItemClickListener
    {
        private GridView gridContent;

        private DVIRCheckBoxAdapter checkboxAdapter;
        /// <summary>
        /// Rebuilt on each OnCreateView. The adapter holds these same CheckBox objects, which
        /// OnItemClick toggles.
        /// </summary>
        private List<CheckBox> cbList = new List<CheckBox>();

        private Section section;
        int mThemeId = -1;

        public SectionFragment(Section Section)
        {
            this.section = Section;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // The section's enum name is the prefix of every label resource name.
            var SectionPrefix = section.ToString();
            View view = inflater.Inflate(Resource.Layout.DvirTractorFragment, container, false);

            this.gridContent = view.FindViewById<GridView>(Resource.Id.tractorGridContent);

            // The fragment instance is reused across tab switches, so the old checkboxes are
            // dropped before the list is rebuilt.
            cbList.Clear();
            var parttypeDictionary = getPartTypesOrdered(section);
            foreach (var parttypeItem in parttypeDictionary)
            {
                var cb = new CheckBox(Activity);
                // The id carries the enum value, which OnItemClick casts back to the part type.
                cb.Id = parttypeItem.Key;

                //getting the string from the list to use at DVIR grid checkbox
                int resourceId = Activity.Resources.GetIdentifier(SectionPrefix + parttypeItem.Value, "string", Activity.ApplicationContext.PackageName);
                cb.Text = this.Resources.GetString(resourceId);
                

                // Not clickable or focusable, so touches reach the grid and go to OnItemClick
                // instead of toggling the box directly.
                cb.Clickable = false;
                cb.Focusable = false;

                //if the list containt the id check the item
                if (section == Section.TractorPartType && DVIRNewInspectionReport.tractorSelection.Contains(parttypeItem.Key))
                {
                    cb.Checked = true;
                }
                if (section == Section.Trailer1PartType && DVIRNewInspectionReport.trailer1Selection.Contains(parttypeItem.Key))
                {
                    cb.Checked = true;
                }
                if (section == Section.Trailer2PartType && DVIRNewInspectionReport.trailer2Selection.Contains(parttypeItem.Key))
                {
                    cb.Checked = true;
                }

                cbList.Add(cb);
            }

            checkboxAdapter = new DVIRCheckBoxAdapter(Activity, Resource.Layout.DVIRPartTypeCell, cbList, mThemeId);
            gridContent.Adapter = checkboxAdapter;
            gridContent.OnItemClickListener = this;

            return view;
        }

        private Dictionary<int, String> getPartTypesOrdered(Section section)
        {
            // Keys are the enum's numeric values and values are its member names. Any section
            // other than these three gives an empty result and an empty grid.
            var reportResult = new Dictionary<int, String>();

            if (section == Section.TractorPartType) {
                var tractorPartTypeDataItems = (TractorPartTypeID[])Enum.GetValues(typeof(TractorPartTypeID));
                // Sorted by member name, so the grid is alphabetical rather than in numeric order.
                var orderedTractorParts = from x in tractorPartTypeDataItems orderby x.ToString() select x;			

                foreach (TractorPartTypeID dataItem in orderedTractorParts)
                    reportResult.Add((int)dataItem, dataItem.ToString());
            } else if (section == Section.Trailer1PartType)  {
                var trailer1PartTypeDataItems = (Trailer1PartTypeID[])Enum.GetValues(typeof(Trailer1PartTypeID));
                var orderedTrailer1Parts = from x in trailer1PartTypeDataItems orderby x.ToString() select x;			

                foreach (Trailer1PartTypeID dataItem in orderedTrailer1Parts)
                    reportResult.Add((int)dataItem, dataItem.ToString());
            } else if (section == Section.Trailer2PartType)  {
                var trailer2PartTypeDataItems = (Trailer2PartTypeID[])Enum.GetValues(typeof(Trailer2PartTypeID));
                var orderedTrailer2Parts = from x in trailer2PartTypeDataItems orderby x.ToString() select x;			

                foreach (Trailer2PartTypeID dataItem in orderedTrailer2Parts)
                    reportResult.Add((int)dataItem, dataItem.ToString());
            }

            return reportResult;
        }


        public void OnItemClick(AdapterView parent, View view, int position, long id)
        {
            var item = checkboxAdapter.GetItem(position);
            // The box is toggled first, and the list and report are then updated from its new
            // state.
            item.Checked = !item.Checked;

            if(section == Section.TractorPartType)
            {
                //update the tractorSelection-List
                if (item.Checked && !DVIRNewInspectionReport.tractorSelection.Contains(item.Id))
                    DVIRNewInspectionReport.tractorSelection.Add(item.Id);
                if (!item.Checked && DVIRNewInspectionReport.tractorSelection.Contains(item.Id))
                    DVIRNewInspectionReport.tractorSelection.Remove(item.Id);

                // update Reportitem-Object with Tractor-Defect-Object
                var tractorPart = (TractorPartTypeID)item.Id;
                // The defect object needs a public property named exactly like the enum member.
                SetProperty(DVIRNewInspectionReport.reportItem.Defects.Tractor, tractorPart.ToString(), item.Checked);
            }
            if(section == Section.Trailer1PartType)
            {
                //update the trailer1Selection-List
                if (item.Checked && !DVIRNewInspectionReport.trailer1Selection.Contains(item.Id))
                    DVIRNewInspectionReport.trailer1Selection.Add(item.Id);
                if (!item.Checked && DVIRNewInspectionReport.trailer1Selection.Contains(item.Id))
                    DVIRNewInspectionReport.trailer1Selection.Remove(item.Id);

                // update Reportitem-Object with trailer1-Defect-Object
                var trailer1Part = (Trailer1PartTypeID)item.Id;
                SetProperty(DVIRNewInspectionReport.reportItem.Defects.Trailer1, trailer1Part.ToString(), item.Checked);
            }
            if(section == Section.Trailer2PartType)
            {
                //update the trailer2Selection-List
                if (item.Checked && !DVIRNewInspectionReport.trailer2Selection.Contains(item.Id))
                    DVIRNewInspectionReport.trailer2Selection.Add(item.Id);
                if (!item.Checked && DVIRNewInspectionReport.trailer2Selection.Contains(item.Id))
                    DVIRNewInspectionReport.trailer2Selection.Remove(item.Id);

                // update Reportitem-Object with trailer2-Defect-Object
                var trailer2Part = (Trailer2PartTypeID)item.Id;
                SetProperty(DVIRNewInspectionReport.reportItem.Defects.Trailer2, trailer2Part.ToString(), item.Checked);
            }
        }


        void SetProperty(Object Object, String Property, bool Checked) {
            // GetProperty returns null when no property has that name, and the next line then
            // throws.
            var field = Object.GetType().GetProperty(Property);
            // Nullable types are unwrapped so that a bool? property receives a plain bool value.
            Type ptype = Nullable.GetUnderlyingType(field.PropertyType) ?? field.PropertyType;
            // Convert.ChangeType turns the flag into the property's type: true stays true for a
            // bool and becomes 1 for an int property.
            object safeValue = Convert.ChangeType(Checked, ptype);
            field.SetValue(Object, safeValue, null);
        }
    }
}
