/*
 * Parses "EN" SMDP messages into the device's latest environment: name, voltage, temperature,
 * modem state and signal, GPS fix, ignition, satellite UTC time, zone offset and AVL id.
 * EnvMessage is the single instance, and its constructor hooks Parse into the dispatcher.
 * EnvBaseMessage holds the values. Parse updates them in field order and passes the satellite time
 * through Validate, which corrects 1024-week rollovers. Changes are published through
 * ModemStateChanged, EnvMessageUpdated and the shared ignition, AVL id, satellite and
 * message-count states. ToString writes the values back out in the same field positions that Parse
 * reads.
 */
namespace Cyritro
{
    using Evteza;
    using Evteza.Diagnostics;
    using Evteza.Text;
    using Evteza.Text.Smdp;
    using System;


    public class EnvMessage : EnvBaseMessage
    {
        public static readonly EnvMessage This = null;

        /// <summary>
        /// The constructor is protected and only this static constructor calls it, so Parse is
        /// registered for "EN" once.
        /// </summary>
        static EnvMessage()
        {
            This = new EnvMessage();
        }

        protected EnvMessage()
        {
            SmdpDispatcher.This["EN"].Handler += Parse;
            // Setting EnvCount here lets CountOfEnvMessage mirror its value into this shared
            // state; on a bare EnvBaseMessage it stays null.
            EnvCount = StateService.This.Find<IntState>("env.message.count");
        }
    }

    public class EnvBaseMessage
    {
        public enum ModemState
        {
            /// <summary>
            /// Same as HltModemState.Busy
            /// </summary>
            Busy,

            /// <summary>
            /// Same as HltModemState.Registered
            /// </summary>
            Registered,

            /// <summary>
            /// Same as HtlModemState.NotRegistered
            /// </summary>
            NotRegistered,

            /// <summary>
            /// Same as HtlModemState.Online
            /// </summary>
            Online,

            /// <summary>
            /// Modem is not accessible or is disabled.  Might be no sim card too 
            /// </summary>
            NoService,

            /// <summary>
            /// Modem is connecting ??signal level and operator are not supplied
            /// </summary>
            Connecting,

            /// <summary>
            /// There was an error connecting the modem
            /// </summary>
            Error,

            InvalidState,

            HaloOffline,

            NoConfig,
            NoApn,
            NoSim,
            Debug,
        }
        /// <summary>
        /// Raised only from the Modem setter, and only when the state really changes.
        /// </summary>
        public event Action<ModemState> ModemStateChanged;
        /// <summary>
        /// Raised after each successful parse with the time that Validate stored.
        /// </summary>
        public event Action<DateTime> EnvMessageUpdated;

        /// <summary>
        /// This is the minimum field count Parse accepts, and also the index of the optional zone
        /// field.
        /// </summary>
        private const int NumOfFeilds = 14;

        private string deviceName = "CPGS";
        private int volts = 1227;
        private int temperature = 25;
        private ModemState modemState = ModemState.HaloOffline;
        private bool gpsFix = true;

        /// <summary>
        /// Validate compares the first satellite time against this startup time, so an earlier
        /// satellite time is logged as a reversal.
        /// </summary>
        private DateTime utcTime = DateTime.UtcNow;

        private DateTime receivedSystemUtcTime = DateTime.UtcNow;
        private bool docked = true;
        /// <summary>
        /// This is the reference date for the first rollover check; after that it holds the date
        /// part of the last accepted time.
        /// </summary>
        private DateTime lastUtc = new DateTime(2020, 1, 1);
        private int countOfEnvMessage = 0;
        private int modemRSSI = 0;

        protected EnvBaseMessage()
        {
            // The zone stays zero until a message carries a non-empty field 14, which is read as
            // minutes.
            this.zone = new TimeSpan(0, 0, 0);
            AvlIdState = StateService.This.Find<StringState>("avlid.state");
            IgnState = StateService.This.Find<BoolState>("ignition");
            SatelliteConnectivityState = StateService.This.Find<BoolState>("satellite.connectivity");
        }

        public IntState EnvCount { get; protected set; }
        public int CountOfEnvMessage
        {
            get { return countOfEnvMessage; }
            // Equal values are skipped, so the shared count state is only written on a real
            // change.
            set
            {
                if (countOfEnvMessage == value)
                    return;

                countOfEnvMessage = value;
                if (EnvCount != null)
                {
                    EnvCount.Value = value;
                }
            }
        }
    
        /// <summary>
        /// SMDP sequence number.
        /// </summary>
        public short Sequence { get; private set; }

        /// <summary>
        /// Device name.
        /// </summary>
        public string DeviceName
        {
            get { return deviceName; }
        }

        /// <summary>
        /// Input logical combination of voltages from each modem. Each voltage is a value/100.
        /// </summary>
        public int Voltages
        {
            get
            {
                return volts;
            }
        }

        /// <summary>
        /// Temperature. 
        /// </summary>
        public int Temperature
        {
            get
            {
                return temperature;
            }
        }        

        /// <summary>
        /// Gets status of modem.
        /// </summary>
        public ModemState Modem
        {
            get { return modemState; }
            // Parse assigns through this setter, so subscribers see each modem state transition
            // once.
            set 
            {
                if (value == modemState)
                    return;

                modemState = value;

                if (ModemStateChanged != null)
                {
                    ModemStateChanged(value);
                }
            }
        }

        /// <summary>
        /// Received signal strength indicator sent by modem.
        /// </summary>
        public int ModemRSSI
        {
            get
            {
                return modemRSSI;
            }
        }

        /// <summary>
        /// Has GPS fix.
        /// </summary>
        public bool GpsFix
        {
            get { return gpsFix; }
        }

        /// <summary>
        /// Gets satellite time.
        /// </summary>
        public DateTime UtcTime 
        {
            get { return utcTime; }
        }

        /// <summary>
        /// Gets time when EN was received by device.
        /// </summary>
        public DateTime ReceivedSystemUtcTime
        {
            get { return receivedSystemUtcTime; }
        }

        private TimeSpan zone;
        public TimeSpan Zone 
        {
            get { return zone; }
        }

        public StringState AvlIdState { get; private set; }

        public bool Docked 
        {
            get { return docked; }
            set { docked = value; }
        }

        public BoolState IgnState { get; private set; }

        public BoolState SatelliteConnectivityState { get; private set; }

        /// <summary>
        /// 1024 weeks times 7 days.
        /// </summary>
        private const int DaysOf1024Weeks = 7168;
        private bool detected1024Weeks;
        private const string fmt = "yyyy-MM-dd HH:mm:ss";
        /// <summary>
        /// Fields 4 to 13 are required, field 14 is an optional zone in minutes, and field 16 is
        /// optional satellite connectivity. On any exception the message is acked as invalid, but
        /// fields assigned before the failure keep their new values.
        /// </summary>
        public void Parse(string msgType, SmdpMessage smdp)
        {            
            // Check Count.
            if (smdp.Count < NumOfFeilds)
            {
                smdp.Reason = SmdpMessage.AckReason.InvalidMessage;
                return;
            }

            // This is stamped before parsing, so it updates even when the message is later
            // rejected.
            receivedSystemUtcTime = DateTime.UtcNow;

            try
            {
                this.Sequence = smdp.SequenceNumber;

                this.deviceName = smdp[4];
                this.volts = smdp.GetInt(5);
                this.temperature = smdp.GetInt(6);
                this.Modem = (ModemState)smdp.GetInt(7);
                this.modemRSSI = smdp.GetInt(8);
                this.gpsFix = smdp[9] == "1";
                bool ign = smdp.GetBool(10);
                string time = smdp[11];
                string date = smdp[12];
                // The date is read as ddMMyy and the time as HHmmss, for example "150324" and
                // "134502" give 2024-03-15 13:45:02. Short or non-numeric strings throw and fall
                // into the catch.
                DateTime utc = new DateTime(
                    int.Parse(date.Substring(4, 2)) + 2000, int.Parse(date.Substring(2, 2)), int.Parse(date.Substring(0, 2)),
                    int.Parse(time.Substring(0, 2)), int.Parse(time.Substring(2, 2)), int.Parse(time.Substring(4, 2)));

                utc = DateTime.SpecifyKind(utc, DateTimeKind.Utc);  //lock utc down

                //================================
                //validate utc
                Validate(utc);

                // Count must exceed 14 before index 14 is read, so a message with exactly 14
                // fields leaves the zone unchanged.
                if (smdp.Count > NumOfFeilds && !string.IsNullOrEmpty(smdp[NumOfFeilds])) {
                    this.zone = new TimeSpan(0, smdp.GetInt(NumOfFeilds), 0);
                } 

                OnAvlIdChanged(smdp[13]);

                if (smdp.Count > 16 && !string.IsNullOrEmpty(smdp[16]))  //only halo2 will have this field
                {
                    this.SatelliteConnectivityState.Value = smdp.GetBool(16, false);    // be backwards compatible
                }
                
                // The increment comes before the ignition update, so the count is 1 while the
                // first message is handled.
                CountOfEnvMessage++;
                if (EnvMessageUpdated != null) {
                    EnvMessageUpdated(utcTime);
                }

                // The second argument is false only for the first parsed message and true for
                // every later one.
                IgnState.SetValue(ign, countOfEnvMessage != 1);
            }
            catch (Exception e)
            {
                Logger.Error(this, e);
                smdp.Reason = SmdpMessage.AckReason.InvalidMessage;
            }
        }

        /// <summary>
        /// The day difference from the last accepted date decides the correction. Whole multiples
        /// of 7168 days are removed, and integer division truncates toward zero. For example, 7200
        /// days gives 1, so 7168 days are subtracted; -7170 days gives -1, so 7168 days are added.
        /// </summary>
        private void Validate(DateTime utc)
        {
            TimeSpan ts = new TimeSpan(utc.Ticks - lastUtc.Ticks);

            //================================
            //validate utc
            if (Math.Abs(ts.Days) >= DaysOf1024Weeks)
            {
                TimeSpan t = new TimeSpan(ts.Days / DaysOf1024Weeks * DaysOf1024Weeks, 0, 0, 0);
                // The correction itself runs every time, but only the first one is logged.
                if (!detected1024Weeks) 
                {
                    detected1024Weeks = true;
                    Logger.Info(this, String.Format("Correcting 1024Wk gps fix time from {0} to {1}. By removing 1024wks x {2}", utc.ToString(fmt), utc.Subtract(t).ToString(fmt), (ts.Days/ DaysOf1024Weeks)));
                }

                utc = utc.Subtract(t);
            }

            // A backwards time is logged yet still accepted as the new utcTime.
            if (utc < utcTime)
            {
                Logger.Debug(this, string.Format("EN msg time reversed {0}s, from {1}, to {2}. Seq = {3}", (int)(utc - utcTime).TotalSeconds,
                                                                                                          utcTime.ToString(fmt),
                                                                                                          utc.ToString(fmt),
                                                                                                          Sequence));
            }

            // utcTime will be used by Analog for driver status.
            utcTime = utc;
            // Only the date part is kept, so the next rollover check measures in whole days from
            // midnight.
            lastUtc = new DateTime(utc.Year, utc.Month, utc.Day);
        }

        private void OnAvlIdChanged(string avlId)
        {
            AvlIdState.Value = avlId;
        }

        /// <summary>
        /// The fields come out in the same order as Parse indices 4 to 16. Fixed literals fill the
        /// RSSI, zone and index 15 slots. The time and date come from the system UTC clock, not the
        /// parsed satellite time.
        /// </summary>
        public override string ToString()
        {
            DateTime utc = DateTime.UtcNow;

            return
                string.Format("{0},{1},{2},{3},8,{4},{5},{6},{7},{8}",
                    DeviceName, Voltages, Temperature, (int)this.modemState,
                    (GpsFix ? 1 : 0), (this.IgnState.Value ? 1 : 0), utc.ToString("HHmmss"),
                    utc.ToString("ddMMyy"), AvlIdState.Value)
                + string.Format(",0,4204,{0}", (this.SatelliteConnectivityState.Value ? 1 : 0));
        }
    }
}
