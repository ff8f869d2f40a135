/*
 * Maps each vehicle summary field to its input length limit, its localized label and its value for
 * the vehicle currently selected in the ELD service. The three static methods switch over the same
 * six keys. Each has a fallback for values outside the enum: a 15-character limit, an empty label
 * and an empty value.
 */
using System;
using System.Text;
using Android.Text;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Graphics.Drawables.Shapes;
using Cyritro;
using Cyritro.Service.ELD;
using Cyritro.Service.ELD.Data;
using Cyritro.Views;
using Evteza;
using Evteza.Diagnostics;
using Cyritro.Service;

namespace Cyritro.Presentation.ELDDriver
{
    public class ELDVehicleConstants
    {
        public enum VehicleSummaryKey
        {
            CARRIER_NAME,
            MANIFEST,
            COMMODITY,
            SHIPPER,
            VEHICLE_ID,
            SPECIAL_INSTRUCTIONS,
        }

        public static int GetVehicleKeyMaxLength(VehicleSummaryKey key)
        {
            // Limits per field: carrier name 32, shipper and special instructions 35, manifest and
            // commodity 15, vehicle ID 10.
            int manifest = 15;
            int commodity = 15;
            int carrierName = 32;
            int specialInstructions = 35;
            int shipper = 35;
            int vehicleId = 10;
            switch (key)
            {
                case VehicleSummaryKey.MANIFEST:
                    return manifest;
                case VehicleSummaryKey.COMMODITY:
                    return commodity;
                case VehicleSummaryKey.SHIPPER:
                    return shipper;
                case VehicleSummaryKey.VEHICLE_ID:
                    return vehicleId;
                case VehicleSummaryKey.CARRIER_NAME:
                    return carrierName;
                case VehicleSummaryKey.SPECIAL_INSTRUCTIONS:
                    return specialInstructions;
                default:
                    return manifest;
            }
        }
        /// <summary>
        /// Labels come from the fragment's resources, so the fragment must be attached to an
        /// activity when this is called.
        /// </summary>
        public static string GetVehicleKeyString(VehicleSummaryKey key, Android.App.Fragment fragment)
        {
            switch (key)
            {
                case VehicleSummaryKey.CARRIER_NAME:
                    return fragment.GetString(Resource.String.Carrier_Name);
                case VehicleSummaryKey.MANIFEST:
                    return fragment.GetString(Resource.String.Manifest);
                case VehicleSummaryKey.COMMODITY:
                    return fragment.GetString(Resource.String.Commodity);
                case VehicleSummaryKey.SHIPPER:
                    return fragment.GetString(Resource.String.Shipper);
                case VehicleSummaryKey.VEHICLE_ID:
                    return fragment.GetString(Resource.String.Vehicle_Id);
                case VehicleSummaryKey.SPECIAL_INSTRUCTIONS:
                    return fragment.GetString(Resource.String.Special_Instructions);
                default:
                    return "";
            }

        }

        /// <summary>
        /// Requires the registered IELDService to be an ELDService; otherwise the as-cast yields
        /// null and reading CurrentVehicle throws.
        /// </summary>
        public static string GetVehicleValue(VehicleSummaryKey summaryKey, VehicleInfoTable vehicleInfoTable)
        {
            Cyritro.Service.ELD.IELDService eldService = ServiceContainer.GetService<Cyritro.Service.ELD.IELDService>();
            Cyritro.Service.ELD.ELDVehicleInfo selectedVehicleInfo = (eldService as Cyritro.Service.ELD.ELDService).CurrentVehicle;
            // The current vehicle is looked up again in the passed table by its ID, so the
            // returned values come from that table's entry rather than from the service's object.
            Cyritro.Service.ELD.ELDVehicleInfo vehicleInfo = vehicleInfoTable.GetVehicle(selectedVehicleInfo.VehicleID);
            switch (summaryKey)
            {
                case VehicleSummaryKey.CARRIER_NAME:
                    // Each field is returned as stored, with no trimming to the lengths from
                    // GetVehicleKeyMaxLength.
                    return vehicleInfo.CarrierName;
                case VehicleSummaryKey.MANIFEST:
                    return vehicleInfo.Manifest;
                case VehicleSummaryKey.COMMODITY:
                    return vehicleInfo.Commodity;
                case VehicleSummaryKey.SHIPPER:
                    return vehicleInfo.Shipper;
                case VehicleSummaryKey.VEHICLE_ID:
                    return vehicleInfo.VehicleID;
                case VehicleSummaryKey.SPECIAL_INSTRUCTIONS:
                    return vehicleInfo.SpecialInstructions;
            }
            return "";

        }

    }
}
