/*
 * Parses DCU data messages whose fields from the fifth on come in type/value pairs. Each value is
 * stored with its arrival time in a dictionary keyed by RtdType.DataType, which starts with a null
 * entry for every enum member. While walking the pairs it reacts to three types: the event-state
 * bitmap picks one exceeded threshold and writes it to a shared integer state, the trip flag
 * resets every screen cell's trip statistics on a rising edge, and the PTO flag counts rising
 * edges. After all pairs are stored, an active trip feeds freshly computed values into each
 * configured screen cell's TripData. Each message that parses without error flips a shared boolean
 * state and bumps a static counter that other code polls.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Cyritro.MNav.Setup;
using Evteza;
using Evteza.Diagnostics;
using Evteza.Text.Smdp;
using Evteza.Misc;
using static Evteza.Text.Smdp.SmdpMessage;

namespace Cyritro.MNav.EMS
{
    public class DcuDataMessage
    {
        internal Context mContext;
        internal DcuService dataAcceptor;
        private Cyritro.MNav.Setup.EmsController emsController;
        internal bool isTripStarted;
        internal bool isPTOStarted;
        /// <summary>
        /// Shared by all instances: incremented on each PTO off-to-on transition and zeroed when a
        /// trip starts.
        /// </summary>
        internal static int PTOCount;
        internal readonly IPopupService PopupService;
        public const string GlobalOverSpeedAlert = "overspeed.alert";

        private IntState emsThresholdExceedId;
        private bool DEBUG = false;
        /// <summary>
        /// Static count of messages that parsed without error; EMSConnectivityMonitor compares
        /// successive readings of it, so only its changes matter, not its value.
        /// </summary>
        private static int countOfBMessage = 0;

        internal int globalEventStateBitMap;

        public static int CountOfBMessage
        {
            get { return countOfBMessage; }
        }

        public virtual Dictionary<RtdType.DataType, ValueTimePair> DcuDataHashMap
        {
            get { return this.dcuDataHashMap; }
        }

        /// <summary>
        /// Fields 0 to 3 are never read as data, so six means those four plus exactly one
        /// type/value pair.
        /// </summary>
        private int NUMBER_OF_FIELDS = 6;

        /// <summary>
        /// Its value means nothing by itself; it is inverted on every successful message so that
        /// each message shows up as a change to anyone observing this state.
        /// </summary>
        private BoolState dcuDataMessage = StateService.This.Find<BoolState>("dcu.message");

        /// <summary>
        /// Every declared data type is present as a key, null until first reported, so readers can
        /// index it without a KeyNotFoundException; a reported type number outside the enum is
        /// added as a new key.
        /// </summary>
        internal Dictionary<RtdType.DataType, ValueTimePair> dcuDataHashMap =
            new Dictionary<RtdType.DataType, ValueTimePair>();

        public DcuDataMessage(Context context, Cyritro.MNav.Setup.EmsController controller, DcuService dataAcceptor)
        {
            mContext = context;
            emsController = controller;
            this.dataAcceptor = dataAcceptor;
            PopupService = ServiceContainer.GetService<IPopupService>();
            prepareDcuHashMap();
            emsThresholdExceedId = StateService.This.Find<IntState>("ems.threshold_exceed");
        }

        /// <summary>
        /// Writes a null placeholder for every RtdType.DataType member; running it again would wipe
        /// the stored values.
        /// </summary>
        private void prepareDcuHashMap()
        {
            Array values = Enum.GetValues(typeof(RtdType.DataType));

            foreach (RtdType.DataType val in values)
            {
                dcuDataHashMap[val] = null;
            }
        }

        /// <summary>
        /// Returns false and marks smdp.Reason Invalid when there are fewer than six fields or when
        /// any type number or flag value fails int.Parse; pairs handled before such a failure stay
        /// stored, and their side effects stay applied.
        /// </summary>
        public virtual bool processMessage(SmdpMessage smdp)
        {
            if (smdp.Count < NUMBER_OF_FIELDS)
            {
                smdp.Reason = AckReason.Invalid;
                return false;
            }

            try
            {
                // Pairs start at field 4; with 7 fields only the pair (4, 5) is read, and the
                // unpaired seventh field is skipped.
                for (int index = 4; index < (smdp.Count - 1); index += 2)
                {
                    int dataType = int.Parse(smdp.Fields[index]);
                    string value = smdp.Fields[index + 1];

                    // Checks if event is overspeed and if it needs to perform an
                    // alert.
                    if (dataType == (int)RtdType.DataType.EventState)
                    {

                        checkThreshold(int.Parse(value));

                    }

                    //when the trip is started, reset the RtComputeData;
                    if (dataType == (int)RtdType.DataType.TripStarted)
                    {
                        // This runs inside the loop, before this message's values are stored and
                        // before updateTripComputer. On the message that starts a trip, the
                        // statistics are therefore reset first and then updated with this same
                        // message.
                        checkIfTripStarted(int.Parse(value));
                    }

                    if (dataType == (int)RtdType.DataType.RawPtoStatus)
                    {
                        checkIfPtoStarted(int.Parse(value));
                    }



                    // Only string and numeric datatypes are being handled in the
                    // CMDB message
                    switch (dataType)
                    {

                        //for an example, string msg instead of float number;
                        case (int)RtdType.DataType.VehicleVIN:
                        case (int)RtdType.DataType.TripStartTime:
                        case (int)RtdType.DataType.TripStopTime:
                            // These three types keep the raw text; their Value stays 0.
                            dcuDataHashMap[(RtdType.DataType) dataType] =
                                new ValueTimePair(this, DateTime.Now, value);
                            break;
                        default:
                           
                            // Every other type, including numbers outside the enum, is stored as a
                            // float with a null StringValue.
                            dcuDataHashMap[(RtdType.DataType) dataType] =
                                new ValueTimePair(this, DateTime.Now, NumericHelper.ToFloat(value,0));
                            break;
                    }
                }

                //if the trip is already started, update the trip computer;
                if (isTripStarted)
                {
                    // Runs once per message, after every pair is stored, so the computed values
                    // see the whole message.
                    updateTripComputer();
                }

                dcuDataMessage.Value = !dcuDataMessage.Value;
                ++countOfBMessage;
            }
            catch (Exception e)
            {
                Logger.Error("DcuDataMessage", e.ToString());
                smdp.Reason = AckReason.Invalid;
                return false;
            }

            return true;
        }

        // compute values based on the trip status;
        private void updateTripComputer()
        {

            // Cells whose sm27DataType is NONE have no trip statistic and are skipped; for the
            // others, the text from RtComputeData is parsed back to a float and added as one
            // sample.
            foreach (Cyritro.MNav.Setup.ScreenCell screenCell in emsController.layoutMessage.ScreenCellArrayList)
            {
                if (screenCell.sm27DataType != UnitSupport.Sm27DataType.NONE)
                {

                    string sNewData = RtComputeData.getSM27Value(screenCell.sm27DataType, screenCell.sm27UnitType);
                    // Results rendered as -999, or as -999 formatted with two decimals, are not
                    // added as samples, so they never reach min, max or average.
                    if (!sNewData.Equals(Convert.ToString(-999))
                        && (!sNewData.Equals(Convert.ToString(string.Format("{0:0.00}", -999.0f)))))
                    {
                        screenCell.tripData.update(NumericHelper.ToFloat(sNewData, 0));
                    }
                }
            }

        }

        //FOR TEST PURPOSE;
        public virtual void testDebug()
        {
            // Performs the same per-cell lookups as updateTripComputer but discards the results,
            // so no TripData changes.
            foreach (Cyritro.MNav.Setup.ScreenCell screenCell in emsController.layoutMessage.ScreenCellArrayList)
            {
                if (screenCell.sm27DataType != UnitSupport.Sm27DataType.NONE)
                {
                    RtComputeData.getSM27Value(screenCell.sm27DataType, screenCell.sm27UnitType);
                }
            }
        }

        //check if pto is engaged;
        private void checkIfPtoStarted(int started)
        {
            // Only 1 counts as engaged; any other number is treated as off.
            bool ptoStaus = (started == 1) ? true : false;
            // PTOCount grows only on an off-to-on edge: the sequence 1, 1, 0, 1 adds two, not
            // three.
            if (!isPTOStarted)
            {
                //when pto is start each time, ptoCount increase 1;
                if (ptoStaus)
                {
                    ++PTOCount;

                }
            }

            isPTOStarted = ptoStaus;
        }

        //check if trip is engaged;
        private void checkIfTripStarted(int started)
        {
            bool tripStatus = (started == 1) ? true : false;
            // Only an off-to-on edge resets: repeated 1s keep a trip's statistics accumulating,
            // and any value other than 1 ends the trip without clearing them.
            if (!isTripStarted)
            {
                if (tripStatus)
                {


                    foreach (Cyritro.MNav.Setup.ScreenCell screenCell in emsController.layoutMessage.ScreenCellArrayList)
                    {
                        screenCell.tripData.reset();
                    }
                    // Zeroing here makes PTOCount count engagements within the current trip.
                    PTOCount = 0;
                }
            }
            isTripStarted = tripStatus;
        }

        private void checkThreshold(int currentEventStateBitMap)
        {
            var config = mContext.Resources.Configuration;

            // Other bits in the event bitmap are ignored.
            currentEventStateBitMap &= (RtdType.SPEED_BIT | RtdType.RPM_BIT | RtdType.TEMPERATURE_BIT);

            // With several bits set, only one is reported, in the order speed, RPM, temperature: a
            // bitmap with both the RPM and temperature bits yields RPM_BIT.
            if (currentEventStateBitMap != 0)
            {
                if ((currentEventStateBitMap & RtdType.SPEED_BIT) != 0)
                {
                    emsThresholdExceedId.Value = RtdType.SPEED_BIT;
                    return;
                }
                if ((currentEventStateBitMap & RtdType.RPM_BIT) != 0)
                {
                    emsThresholdExceedId.Value = RtdType.RPM_BIT;
                    return;
                }

                if ((currentEventStateBitMap & RtdType.TEMPERATURE_BIT) != 0)
                {
                    emsThresholdExceedId.Value = RtdType.TEMPERATURE_BIT;
                    return;
                }
            }
            else
            {
                // Cleared only when none of the three bits remains set.
                emsThresholdExceedId.Value = RtdType.NULL_BIT;
            }
        }

        /// <summary>
        /// Always has a value, since it wraps the plain isTripStarted flag.
        /// </summary>
        public virtual bool? IsTripStarted
        {
            get { return isTripStarted; }
        }

        /// <summary>
        /// Holds one reported value and its local arrival time; the constructor used decides
        /// whether Value or StringValue is filled, and the other keeps its default of 0 or null.
        /// </summary>
        public class ValueTimePair
        {
            private readonly DcuDataMessage outerInstance;

            internal DateTime lastUpdateTime;
            [Obsolete("float is deprecated, please use string instead.")] 
            internal float value;

            internal string stringValue;

            internal ValueTimePair(DcuDataMessage outerInstance, DateTime lastUpdateTime, float value)
            {
                this.outerInstance = outerInstance;
                this.lastUpdateTime = lastUpdateTime;
                this.value = value;
            }
            internal ValueTimePair(DcuDataMessage outerInstance, DateTime lastUpdateTime, string value)
            {
                this.outerInstance = outerInstance;
                this.lastUpdateTime = lastUpdateTime;
                this.stringValue = value;
            }

            public virtual DateTime LastUpdateTime
            {
                get { return lastUpdateTime; }
            }

            public virtual float Value
            {
                get { return value; }
            }

            public  virtual string StringValue
            {
                get { return stringValue; }
            }
        }
    }
}
