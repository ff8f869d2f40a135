/*
 * Holds driver login settings carried by an SMDP message whose text form starts with "8": login
 * type, auto-logoff flag, grace period and auto-logoff delay. ParseMessage reads fields 5 to 8
 * into an SM8Data and restores a prior copy on any exception. It pushes a changed login type to
 * the driver.Login.Type state. It calls IdEnabledAction when the type enters or leaves driver-ID
 * login. Modified is set only when the SM8Data text form changes.
 */
using System;

using Text=Evteza.Text;
using Evteza;
using Evteza.Text.Smdp;
using Evteza.Diagnostics;


namespace Cyritro.Service.Driver
{
    using Smdp=Evteza.Text.Smdp;
    public class DriverIdMessage : Smdp.StatePersist
    {
        /// <summary>
        /// Called with true when the type becomes driver ID and with false when it leaves driver
        /// ID. Switches between other types do not call it.
        /// </summary>
        public Action<bool> IdEnabledAction;

        #region Fields
        protected IntState driverLoginType;

        SM8Data smdpData;

        /// <summary>
        /// Index 5 (login type) must exist; indexes 6 to 8 are optional and read only when present.
        /// </summary>
        const int MinNumOfFieldsDriverId = 6; //  Min # of fields w/o Auto logoff fields

        const int LOGIN_TYPE_NONE = 0;
        const int LOGIN_TYPE_DRIVER_ID = 1;
        const int LOGIN_TYPE_ELD = 2;
        #endregion

        #region Constructor
        public DriverIdMessage ()
        {
            smdpData = new SM8Data();
            // The state must already exist, because SetValue is called on the result. Here it gets
            // the default type with false as the second argument, while a parsed change passes
            // true.
            this.driverLoginType = StateService.This.Find<IntState>("driver.Login.Type");
            this.driverLoginType.SetValue (this.smdpData.driverLoginType, false);
        }
        #endregion

        #region Methods
        public override string ToString()
        {
            return this.smdpData.ToString();
        }
        #endregion

        public override void ParseMessage (string msgType, Smdp.SmdpMessage smdp)
        {
            if (smdp.Count < MinNumOfFieldsDriverId)
            {
                smdp.Reason = Smdp.SmdpMessage.AckReason.REQUEST_NOT_ACCEPTED_INVALID_DATA;
                return;
            }

            // The clone is the rollback point: if anything below throws, smdpData is put back to
            // it.
            var smdpDataSave = this.smdpData.Clone ();
            try
            {
                // The text form is snapshotted before parsing, to decide afterwards whether to set
                // Modified.
                var oldValue = ToString();
                this.smdpData.driverLoginType = smdp.GetInt (5);

                if (smdp.Count > 6)
                {
                    this.AutoOffEnabled = smdp.GetBool(6);
                }
                if (smdp.Count > 7)
                {
                    // The GracePeriodTime setter clamps to 0–65535. For example, 70000 becomes
                    // 65535 and -5 becomes 0. AutoLogOffTime below is clamped the same way.
                    this.GracePeriodTime = smdp.GetInt(7, 120);
                }
                if (smdp.Count > 8)
                {
                    this.AutoLogOffTime = smdp.GetInt(8, 120);
                }

                // Switching login type
                if (smdpDataSave.driverLoginType != this.smdpData.driverLoginType)
                {
                    this.driverLoginType.SetValue(this.smdpData.driverLoginType, true);

                    // if Inspection + Driver ID -> Driver ID  (or vice versa), log off driver

                    if ((smdpData.driverLoginType == LOGIN_TYPE_DRIVER_ID) || (smdpDataSave.driverLoginType == LOGIN_TYPE_DRIVER_ID))
                    {
                        if (IdEnabledAction != null) IdEnabledAction(smdpData.driverLoginType == LOGIN_TYPE_DRIVER_ID);
                    }
                }

                if (!oldValue.Equals(this.ToString()))
                {
                    this.Modified = true;
                }
            }
            catch (Exception)
            {
                // Restores the pre-parse values and marks the request as not accepted for invalid
                // data.
                this.smdpData = smdpDataSave;
                smdp.Reason = Smdp.SmdpMessage.AckReason.REQUEST_NOT_ACCEPTED_INVALID_DATA;
            }
        }
        
        internal int GracePeriodTime
        {
            get { return this.smdpData.gracePeriodTime; }
            set { this.smdpData.gracePeriodTime = Math.Max(0, Math.Min(65535, value)); }
        }
        internal int AutoLogOffTime
        {
            get { return this.smdpData.autoLogOffTime; }
            set { this.smdpData.autoLogOffTime = Math.Max(0, Math.Min(65535, value)); }
        }
        /// <summary>
        /// Setting false while the type is not driver ID returns early, so an ELD type stays.
        /// Setting false from driver ID gives none, not ELD. Neither case touches the state or
        /// IdEnabledAction.
        /// </summary>
        public virtual bool Enabled
        {
            get { return (smdpData.driverLoginType == LOGIN_TYPE_DRIVER_ID); }
            internal set
            {
                if (value == (smdpData.driverLoginType == LOGIN_TYPE_DRIVER_ID)) return;
                this.smdpData.driverLoginType = value ? LOGIN_TYPE_DRIVER_ID : LOGIN_TYPE_NONE;
            }
        }

        /// <summary>
        /// Writes smdpData only. The driver.Login.Type state, IdEnabledAction and Modified are not
        /// updated here.
        /// </summary>
        public virtual int DriverLoginType
        {
            get { return (smdpData.driverLoginType); }
            set
            {
                if (value == smdpData.driverLoginType) return;
                this.smdpData.driverLoginType = value;
            }
        }

        public bool AutoOffEnabled
        {
            get { return this.smdpData.autoLogOffEnabled; }
            internal set
            {
                if (value == this.smdpData.autoLogOffEnabled) return;
                this.smdpData.autoLogOffEnabled = value;
            }
        }

        #region SM8
        /// <summary>
        /// Holds the raw values. Its text form, such as "8,1,1,60,60", is what ParseMessage
        /// compares and what the message's ToString returns.
        /// </summary>
        class SM8Data
        {
            internal int driverLoginType;
            internal bool autoLogOffEnabled;
            internal int gracePeriodTime;
            internal int autoLogOffTime;

            internal SM8Data()
            {
                // The default type is ELD when the "eld" config flag is set and none otherwise.
                // The grace period and delay both start at 60.
                this.driverLoginType = RuntimeEnvironment.This.Config.GetBool("eld", false) ? LOGIN_TYPE_ELD : LOGIN_TYPE_NONE;
                this.autoLogOffEnabled = false;
                this.gracePeriodTime = 60;
                this.autoLogOffTime = 60;
            }
            internal SM8Data(SM8Data data)
            {
                this.driverLoginType = data.driverLoginType;
                this.autoLogOffEnabled = data.autoLogOffEnabled;
                this.gracePeriodTime = data.gracePeriodTime;
                this.autoLogOffTime = data.autoLogOffTime;
            }

            public SM8Data Clone ()
            {
                return new SM8Data (this);
            }

            public override string ToString()
            {
                return string.Format("8,{0},{1},{2},{3}",
                    this.driverLoginType,
                    this.autoLogOffEnabled ? "1" : "0",
                    this.gracePeriodTime,
                    this.autoLogOffTime);
            }
        }
        #endregion
    }
}
