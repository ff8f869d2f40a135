/*
 * Builds the plain-text review of a DVIR report. Each update item, in list order, adds a signer
 * line, a status line and default text when they apply, then its comment. A defects header
 * follows, then one section each for the tractor and the two trailers. Defect sections use
 * reflection: every public property of a defects object is read as a boolean. The name of each
 * true property is joined to a part-type prefix to look up a string resource by name. The static
 * entry point stores its Context in the singleton, and the private helpers read it from there.
 */
using System;
using System.Text;
using Android.Content;
using Cyritro.Service.DVIR.Diatoms;
using System.Collections.Generic;
using Android.Runtime;
using System.Reflection;
using Cyritro.Service.DVIR;

namespace Cyritro.Presentation.DVIR
{
    public class DVIRHelper
    {
        /// <summary>
        /// Overwritten on each BuildReviewText call and read by GetPartString, so it always holds
        /// the last context passed in.
        /// </summary>
        private Context Context;

        #region Singleton Instance

        private static readonly DVIRHelper singleton = new DVIRHelper();

        public static DVIRHelper This
        {
            get
            {
                return singleton;
            }
        }

        #endregion

        #region Add Methods

        public static string BuildReviewText(Context Context, DVIRInspectionReportItem reportItem, List<DVIRInspectionReportUpdateItem> updateItems)
        {
            This.Context = Context;

            StringBuilder builder = new StringBuilder();

            foreach (DVIRInspectionReportUpdateItem updateItem in updateItems)
            {
                int displayFormat = 0;
                int defaultText = 0;
                int statusText = 0;

                // Any status not listed here, such as None, leaves statusText at 0, and no status
                // line is written.
                switch (updateItem.Status)
                {
                    case UpdateStatusType.VehicleUnsatisfactoryRepairRequired:
                        statusText = Resource.String.dvir_status_bad;
                        break;

                    case UpdateStatusType.VehicleSatisfactoryNoSafetyDefects:
                        statusText = Resource.String.dvir_status_good;
                        break;

                    case UpdateStatusType.VehicleSatisfactoryDefectsCorrected:
                        statusText = Resource.String.dvir_status_no_defect_no_need_to_repair;
                        break;
                }

                // Each listed update type picks a format and a default text. Any other type leaves
                // both at 0, which skips those lines. The format is filled with the update's
                // DriverId and its date in local time.
                switch (updateItem.UpdateType)
                {
                    case DvirReportUpdateType.PostInspection:
                        displayFormat = Resource.String.dvir_driver_sign_display_format;
                        defaultText = Resource.String.dvir_driver_sign_default_text;
                        break;

                    case DvirReportUpdateType.PreTripInspection:
                        displayFormat = Resource.String.dvir_driver_repair_display_format;
                        defaultText = Resource.String.dvir_driver_repair_menchanic_default_text;
                        break;

                    case DvirReportUpdateType.MechanicInspection:
                        displayFormat = Resource.String.dvir_driver_conclude_display_format;
                        defaultText = Resource.String.dvir_driver_conclude_default_text;
                        break;
                }

                // Android resource ids are never 0, so a value of 0 means no resource was picked
                // for this update.
                if (displayFormat > 0) builder.AppendLine(string.Format(This.Context.GetString(displayFormat), updateItem.DriverId, updateItem.Date.ToLocalTime()));
                if (statusText > 0) builder.AppendLine(string.Format(This.Context.GetString(Resource.String.dvir_status_header_text_format), This.Context.GetString(statusText)));
                if (defaultText > 0) builder.AppendLine(string.Format(This.Context.GetString(defaultText)));
                // The comment is appended for every update, even when all the lines above were
                // skipped.
                builder.AppendLine(updateItem.Comments);
            }

            builder.AppendLine(string.Format(This.Context.GetString(Resource.String.dvirdefects_header_text_format)));

            // The tractor header comes from a string resource; the trailer headers are the trailer
            // names stored on the report. The third argument is the resource-name prefix: property
            // P on Trailer1 looks up the string named Trailer1PartTypeP.
            builder.AppendLine(This.GetDefectiveItems(reportItem.Defects.Tractor, This.Context.GetString(Resource.String.dvirdefects_tractor_type), "Tractor"));
            builder.AppendLine(This.GetDefectiveItems(reportItem.Defects.Trailer1, reportItem.Trailer1Name, "Trailer1"));
            builder.AppendLine(This.GetDefectiveItems(reportItem.Defects.Trailer2, reportItem.Trailer2Name, "Trailer2"));

            return builder.ToString();
        }

        /// <summary>
        /// Returns an empty string when no property is true, and the caller still appends a blank
        /// line for it. The bracketed header is written once, just before the first true property.
        /// Convert.ToBoolean turns a null value into false.
        /// </summary>
        private string GetDefectiveItems(Object Object, string HeaderString, string PartType)
        {
            StringBuilder builder = new StringBuilder();
            Type objType = Object.GetType();
            var properties = objType.GetProperties();
            bool bHeader = false;

            foreach (var property in properties)
            {
                bool isBad = Convert.ToBoolean(property.GetValue(Object, null));

                if (isBad)
                {
                    if (!bHeader)
                    {
                        builder.AppendLine(string.Format("[{0}]", HeaderString));
                        bHeader = true;
                    }

                    string myString = GetPartString(property.Name, PartType);
                    if (!string.IsNullOrEmpty(myString)) builder.AppendLine(myString);
                }
            }

            return builder.ToString();
        }

        private string GetPartString(string property, string type)
        {
            // Looks the string up by name in the application package, and the returned text is
            // always prefixed with a dash.
            int Id = Context.Resources.GetIdentifier(type + "PartType" + property, "string", Context.ApplicationContext.PackageName);
            return "-" + Context.Resources.GetString(Id);
        }
        #endregion

    }

}
