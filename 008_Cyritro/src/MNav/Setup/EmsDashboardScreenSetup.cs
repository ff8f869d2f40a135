/*
 * Holds the dashboard screen timeout, default 30, for message type 26. It also holds whether the
 * dashboard shows at vehicle startup. Unlike the other EMS setups, it derives from StatePersist
 * directly, so it keeps its own context field and its own ToString, which returns the serialised
 * form. Each property setter raises Modified only when its value changes.
 */
using System;
using Android.Content;
using Android.Text;
using Evteza.Diagnostics;
using Evteza.Text.Smdp;

namespace Cyritro.MNav.Setup
{
    /// <summary>
    /// Stores the EMS dashboard scren setup state and details.
    /// </summary>
    public class EmsDashboardScreenSetup : StatePersist
    {

        private const string SCREEN_TIMEOUT = "EMS.SCREEN_TIMEOUT";
        private const string DISPLAY_DASHBOARD_SCREEN_ON_VEHICLE_STARTUP = "EMS.DISPLAY_DASHBOARD_SCREEN_ON_VEHICLE_STARTUP";
        private bool displayDashboardScreenOnVehicleStartup;
        private Context mContext;
        private int screenTimeout = 30;
        protected internal int NUMBER_OF_FIELDS = 6;
        public EmsDashboardScreenSetup(Context context)
        {
            mContext = context;
        }


        public virtual bool ProcessMessage(SmdpMessage smdp)
        {
            Logger.Debug("EmsDashboardScreenSetup", "ProcessMessage():" + smdp.ToString());
            // Accepts 6 or 7 fields: field 5 is the timeout, and field 6, when present and
            // non-empty, is the startup flag.
            if (smdp.Count < NUMBER_OF_FIELDS || smdp.Count > NUMBER_OF_FIELDS + 1)
            {
                smdp.Reason = SmdpMessage.AckReason.DataError;
                return false;
            }
            try
            {
                // Any integer is taken as is; no range is checked here.
                ScreenTimeout = int.Parse(smdp.Fields[5]);
                Logger.Debug("EmsDashboardScreenSetup", "screenTimeout():" + screenTimeout);

                // An empty or absent field 6 leaves the startup flag unchanged rather than
                // clearing it.
                if (smdp.Count > NUMBER_OF_FIELDS && !TextUtils.IsEmpty(smdp.Fields[6]))
                {
                    // A bad field 6 gives DataError although the timeout has already been set.
                    DisplayDashboardScreenOnVehicleStartup = int.Parse(smdp.Fields[6]) == 1;
                }
                return true;
            }
            catch (Exception)
            {
                smdp.Reason = SmdpMessage.AckReason.DataError;
                return false;
            }
        }

        public virtual string convertToSmdpString()
        {
            // Always writes three values, even though the startup flag is optional on input; the
            // defaults give "26,30,0".
            return string.Format("{0:D},{1:D},{2:D}", (int)EmsController.MessageType.SET_DASHBOARD_SCREEN, screenTimeout, displayDashboardScreenOnVehicleStartup ? 1 : 0);
        }

        public virtual int ScreenTimeout
        {
            get
            {
                return screenTimeout;
            }
            set
            {
                // Assigning the current value does nothing, so Modified stays as it was.
                if (screenTimeout != value)
                {
                    screenTimeout = value;
                    Modified = true;
                }
            }
        }

        public virtual bool DisplayDashboardScreenOnVehicleStartup
        {
            get
            {
                return displayDashboardScreenOnVehicleStartup;
            }
            set
            {
                if (displayDashboardScreenOnVehicleStartup != value)
                {
                    displayDashboardScreenOnVehicleStartup = value;
                    Modified = true;
                }
            }
        }

        public override void ParseMessage(string msgType, SmdpMessage smdp)
        {
            ProcessMessage(smdp);
        }

        public override string ToString()
        {
            return convertToSmdpString();
        }

    }
}
