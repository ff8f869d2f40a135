/*
 * Holds the data update period in seconds, default 10, for message type 29. It also builds the
 * data request sent to the DCU. That request lists the data identifiers the current screen cells
 * need, found through RtMappingTable, plus a fixed set when background activation is on. The
 * request is rebuilt and sent whenever the period changes, and also whenever the activation setup
 * or the controller call for it.
 */
using System;
using Android.Content;

using Evteza.Text.Smdp;
using System.Collections.Generic;
using Cyritro.MNav.EMS;
using System.Text;
using Evteza.Diagnostics;

namespace Cyritro.MNav.Setup
{
    /// <summary>
    /// Stores the EMS data update state and details.
    /// </summary>
    public class EmsDataUpdateSetup : EmsBaseSetup
    {

        private const string DATA_UPDATE_PERIOD_IN_SECONDS = "EMS.DATA_UPDATE_PERIOD_IN_SECONDS";
        private EmsController emsController;

        internal int dataUpdatePeriodInSeconds = 10;
        protected internal int NUMBER_OF_FIELDS = 5;

        private readonly string TAG = typeof(EmsDataUpdateSetup).FullName;
        public EmsDataUpdateSetup(EmsController controller, Context context) : base(context)
        {
            emsController = controller;
        }


        public virtual bool ProcessMessage(SmdpMessage smdp)
        {
            // Accepts 5 or 6 fields; only field 5, the period, is read.
            if (smdp.Count < NUMBER_OF_FIELDS || smdp.Count > NUMBER_OF_FIELDS + 1)
            {
                smdp.Reason = SmdpMessage.AckReason.DataError;
                return false;
            }
            try
            {
                setDataUpdatePeriodInSeconds(int.Parse(smdp.Fields[5]));
                return true;
            }
            catch (System.Exception)
            {
                smdp.Reason = SmdpMessage.AckReason.DataError;
                return false;
            }

        }

        public override string convertToSmdpString()
        {
            return string.Format("{0:D},{1:D}", (int)EmsController.MessageType.DATA_UPDATE_PERIOD, dataUpdatePeriodInSeconds);
        }


        public virtual int DataUpdatePeriodInSeconds
        {
            get
            {
                return dataUpdatePeriodInSeconds;
            }
        }

        /// <summary>
        /// Returns true only on a real change of period.
        /// </summary>
        public virtual bool setDataUpdatePeriodInSeconds(int dataUpdatePeriodInSeconds)
        {
            if (this.dataUpdatePeriodInSeconds != dataUpdatePeriodInSeconds)
            {
                this.dataUpdatePeriodInSeconds = dataUpdatePeriodInSeconds;

                Modified = true;
                // Resends the request at once so the new period takes effect; nothing goes out if
                // EMS is inactive.
                processDisplayDataRequestMessage(emsController.layoutMessage.ScreenCellArrayList);
                return true;
            }
            return false;
        }

        public bool processDisplayDataRequestMessage(List<ScreenCell> screenCellList)
        {

            // With neither foreground nor background activation on, nothing is sent and false is
            // returned.
            if (!emsController.emsActivation.IsEMSActivated && !(emsController.emsActivation.IsEMSBackGroundActivated))
            {
                return false;
            }
            List<RtdType.DataType> rtdDataIdentifiers = new List<RtdType.DataType>();

            // Background mode always asks for these five identifiers first, whatever the layout.
            if (emsController.emsActivation.IsEMSBackGroundActivated)
            {
                rtdDataIdentifiers.Add(RtdType.DataType.RawRoadSpeed);
                rtdDataIdentifiers.Add(RtdType.DataType.RawRPM);
                rtdDataIdentifiers.Add(RtdType.DataType.RawVehicleOdo);
                rtdDataIdentifiers.Add(RtdType.DataType.RawEngineHours);
                rtdDataIdentifiers.Add(RtdType.DataType.VehicleVIN);
            }
            foreach (ScreenCell screenCell in screenCellList)
            {
                foreach (RtdType.DataType dataIdentifier in RtMappingTable.mappingTableHashMap[screenCell.sm27DataType])
                {
                    // Skips NONE and duplicates, so each identifier appears once, in first-seen
                    // order.
                    if (!rtdDataIdentifiers.Contains(dataIdentifier) && dataIdentifier != RtdType.DataType.NONE)
                    {
                        rtdDataIdentifiers.Add(dataIdentifier);
                    }
                }
            }


            StringBuilder rtdDataRouterMessage = new StringBuilder();
            // Background mode sends a period of 1 instead of the stored period.
            if (emsController.emsActivation.IsEMSBackGroundActivated)
            {
                rtdDataRouterMessage.Append(1);
            }
            else
            {
                rtdDataRouterMessage.Append(dataUpdatePeriodInSeconds);
            }
            // The second value is always 1.
            rtdDataRouterMessage.Append("," + 1);
            foreach (RtdType.DataType dataIdentifier in rtdDataIdentifiers)
            {
                rtdDataRouterMessage.Append("," + (int)dataIdentifier);
            }
            Logger.Debug("EmsDataUpdateSetup", "stringBuilder.ToString(): " + rtdDataRouterMessage.ToString());
            // For example, in foreground mode with period 10, cells mapping to identifiers valued
            // 3 and 7 give "10,1,3,7"; with no cells the request is just "10,1".
            SmdpBroker.ToDcu("S,b").Format(rtdDataRouterMessage.ToString()).Send();
            return true;
        }

        public override void ParseMessage(string msgType, SmdpMessage smdp)
        {
            ProcessMessage(smdp);
        }
    }
}
