/*
 * Turns raw vehicle readings into the shared ELD states for odometer, engine hours, speed, peak
 * speed, engine power and motion, and stores each in the EMS settings so it can be restored after
 * a restart. Start resolves the ELD service and its settings, restores the stored values and then
 * subscribes to the "dcu.message" state; each change runs UpdateEldEMS, which reads the data map
 * and applies debounce and ignition or power rules before setting engine-on and moving. Changes to
 * engine power, odometer and engine hours rerun a power-compliance check that publishes Ts2000
 * (odometer) and Ts2001 (engine hours) codes through the popup service. A 10-second timer,
 * restarted on each message, forces engine and motion off when messages stop.
 */
using System;
using System.Threading;
using Evteza;
using Evteza.Diagnostics;
using Evteza.IO;
using Cyritro.MNav.EMS;
using static Cyritro.MNav.Setup.UnitSupport;
using Cyritro.MNav;
using Cyritro.Service.HoS;
using System.Collections.Generic;
using Cyritro.Service.ELD;
using Evteza.Misc;
using System.Timers;
using Cyritro;

namespace Cyritro.Service.ELD
{
    public class ELDEMSTranslatorService : IService, IHosEmsTranlatorService
    {
        public const string TAG = "EldEms";

        /// <summary>
        /// These fields hold shared states found by name in the constructor, so other components
        /// see and react to the values written here.
        /// </summary>
        protected BoolState dcuDataMessage;
        protected BoolState EldMovingState;
        protected BoolState EldPowerEngineState;
        protected StringState EldOdometerState;
        protected IntState EldCurrentSpeedState;
        protected IntState EldPeakSpeedState;
        protected StringState EldEngineHoursState;

        protected System.Timers.Timer disconnectCheckTimer;
        protected BoolState IgnitionState;
        /// <summary>
        /// rpmGreaterThan0 and rpmChangeUTC debounce engine power; speedChangeFromZeroTime,
        /// speedChangeToZeroTime and isSpeedZero debounce motion.
        /// </summary>
        protected Boolean rpmGreaterThan0 = false;
        protected DateTime rpmChangeUTC = Clock.UtcNow;
        protected DateTime speedChangeToZeroTime = Clock.UtcNow;
        protected DateTime speedChangeFromZeroTime = Clock.UtcNow;
        /// <summary>
        /// Engine and motion start times bound the compliance checks so readings taken before the
        /// current run are not compared.
        /// </summary>
        protected DateTime enginePowerSartTimeUTC = DateTime.MinValue;
        protected DateTime motionStartTimeUTC = DateTime.MinValue;
        protected bool isSpeedZero = true;

        protected IELDService eldService;
        protected Evteza.IO.IniFile config;
        protected Evteza.IO.IniSector emsSettings;
        protected Evteza.IO.IniSector mainSettings;

        /// <summary>
        /// Both are fresh default instances, so throttle periods and ignition or power rules come
        /// from their default values.
        /// </summary>
        private SM58Message SM58Settings;
        private SM68Message SM68Settings;
        private DateTime LastPowerComplianceEngineHoursErrorTimeStamp = DateTime.MinValue;
        private DateTime LastPowerComplianceOdometerErrorTimeStamp = DateTime.MinValue;
        private DateTime lastOdometerTime = DateTime.MinValue;
        private DateTime lastEngineHoursTime = DateTime.MinValue;

        public bool IsMoving
        {
            get
            {
                return EldMovingState.Value;
            }
            // The setter persists the value even if writing the shared state throws, and motion
            // start is stamped only on a change to true.
            private set
            {
                if (EldMovingState.Value != value)
                {
                    try
                    {
                        EldMovingState.Value = value;
                        if (value)
                        {
                            motionStartTimeUTC = Clock.UtcNow;
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.Error(this, new object[] { "Could not complete setting Vehicle Motion State", ex.Message, ex.StackTrace });
                    }

                    emsSettings.SetBool(KEY_MOVING_STATE, value);
                }
            }
        }

        public bool IsEngineOn
        {
            get
            {
                return EldPowerEngineState.Value;
            }
            // Turning on resets the peak speed and stamps the start time. Turning off runs the
            // diagnostic after the state is written, so it sees the engine off and clears both
            // codes.
            private set
            {
                if (EldPowerEngineState.Value != value)
                {
                    EldPowerEngineState.Value = value;
                    if (value)
                    {
                        PeakSpeed = 0;
                        enginePowerSartTimeUTC = Clock.UtcNow;
                    }
                    else
                    {
                        checkPowerDiagnostic();
                    }
                    emsSettings.SetBool(KEY_ENGINEPOWER_STATE, value);
                }
            }
        }

        public DateTime OdometerTimeUTC { get; private set; }
        public float OdometerInKilometer
        {
            get
            {
                return NumericHelper.ToFloat(EldOdometerState.Value, 0);
            }
            private set
            {
                // Values are compared as strings, so a change is detected only when the formatted
                // reading differs.
                var stringValue = NumericHelper.ToString(value);
                if (EldOdometerState.Value != stringValue)
                {
                    var currentOdometer = NumericHelper.ToFloat(EldOdometerState.Value, 0);
                    // A zero current value is not saved as the previous reading, so a blank first
                    // reading never becomes the baseline for the distance check.
                    if (currentOdometer != 0f)
                    {
                        LastOdometerInKilometer = currentOdometer;
                    }
                    // This assigns the backing field, so the previous reading time is kept in
                    // memory but not written to the main settings here.
                    lastOdometerTime = OdometerTimeUTC;
                    OdometerTimeUTC = Clock.UtcNow;
                    EldOdometerState.Value = stringValue;
                    emsSettings.SetValue(KEY_ODOMETER_STATE, stringValue);
                    // Runs after the new reading is stored so the check compares it with the
                    // previous one.
                    checkPowerDiagnostic();
                }
            }
        }

        public float LastOdometerInKilometer
        {
            get
            {
                // Zero doubles as "not loaded", so a stored value of zero is read again from the
                // settings on every call.
                if (lastOdometerState == 0)
                {
                    lastOdometerState = NumericHelper.ToFloat(mainSettings.GetValue("LastOdometer", "0"), 0);
                }
                return lastOdometerState;
            }
            private set
            {
                if (lastOdometerState != value)
                {
                    lastOdometerState = value;
                    mainSettings.SetValue("LastOdometer", NumericHelper.ToString(lastOdometerState));
                }
            }
        }

        public DateTime LastOdometerTimeUTC
        {
            get
            {
                if (lastOdometerTime == DateTime.MinValue)
                {
                    // The stored text is written with DateTime.ToString; the default "0" does not
                    // parse, leaving MinValue, which later checks treat as no reading.
                    if (DateTime.TryParse(mainSettings.GetValue("LastOdometerTimeUTC", "0"), out lastOdometerTime))
                    {
                        lastOdometerTime = DateTime.SpecifyKind(lastOdometerTime, DateTimeKind.Utc);
                    }
                }
                return lastOdometerTime;
            }
            private set
            {
                if (value != lastOdometerTime)
                {
                    lastOdometerTime = value;
                    mainSettings.SetValue("LastOdometerTimeUTC", lastOdometerTime.ToString());
                }
            }
        }

        public int PeakSpeed
        {
            get
            {
                return EldPeakSpeedState.Value;
            }
            private set
            {
                if (EldPeakSpeedState.Value != value)
                {
                    EldPeakSpeedState.Value = value;
                    emsSettings.SetInt(KEY_PEAK_SPEED_STATE, value);
                }
            }
        }

        public int CurrentSpeed
        {
            get
            {
                // Unlike peak speed, current speed is not persisted and only lives in the shared
                // state.
                return EldCurrentSpeedState.Value;
            }
            private set
            {
                if (EldCurrentSpeedState.Value != value)
                {
                    EldCurrentSpeedState.Value = value;
                }
            }
        }

        public DateTime EngineHoursTimeUTC { get; private set; }
        public float EngineHours
        {
            get
            {
                return NumericHelper.ToFloat(EldEngineHoursState.Value, 0);
            }
            private set
            {
                var stringValue = NumericHelper.ToString(value);
                if (EldEngineHoursState.Value != stringValue)
                {
                    // Unlike the odometer, the previous engine hours are kept even when zero, and
                    // both value and time are persisted through their properties.
                    var currentEngineHours = NumericHelper.ToFloat(EldEngineHoursState.Value, 0);
                    LastEngineHours = currentEngineHours;
                    LastEngineHoursTimeUTC = EngineHoursTimeUTC;
                    EngineHoursTimeUTC = Clock.UtcNow;
                    EldEngineHoursState.Value = stringValue;
                    emsSettings.SetValue(KEY_ENGINE_HOURS_STATE, stringValue);
                    checkPowerDiagnostic();
                }
            }
        }

        public float LastEngineHours
        {
            get
            {
                if (lastengineHoursState == 0)
                {
                    lastengineHoursState = NumericHelper.ToFloat(mainSettings.GetValue("LastEngineHours", "0"), 0);
                }
                return lastengineHoursState;
            }
            private set
            {
                if (lastengineHoursState != value)
                {
                    lastengineHoursState = value;
                    mainSettings.SetValue("LastEngineHours", NumericHelper.ToString(lastengineHoursState));
                }
            }
        }

        public DateTime LastEngineHoursTimeUTC
        {
            get
            {
                if (lastEngineHoursTime == DateTime.MinValue)
                {
                    if (DateTime.TryParse(mainSettings.GetValue("LastEngineHoursTimeUTC", "0"), out lastEngineHoursTime))
                    {
                        lastEngineHoursTime = DateTime.SpecifyKind(lastEngineHoursTime, DateTimeKind.Utc);
                    }
                }
                return lastEngineHoursTime;
            }
            private set
            {
                if (value != lastEngineHoursTime)
                {
                    lastEngineHoursTime = value;
                    mainSettings.SetValue("LastEngineHoursTimeUTC", lastEngineHoursTime.ToString());
                }
            }
        }

        /// <summary>
        /// A periodic entry point for when readings stop changing. With the engine on, it runs the
        /// full check if engine hours are over a minute old, or if moving and the odometer is over
        /// a minute old.
        /// </summary>
        public void CheckPowerDiagnostic()
        {
            if (EldPowerEngineState.Value)
            {
                if ((Clock.UtcNow.Subtract(EngineHoursTimeUTC)).TotalMinutes > 1
                    || (IsMoving && ((Clock.UtcNow.Subtract(OdometerTimeUTC)).TotalMinutes) > 1))
                {
                    checkPowerDiagnostic();
                }
            }
        }

        /// <summary>
        /// Builds one list of trouble codes and hands it to the popup service as a single report.
        /// Errors are throttled: when the last error is less than SM58Settings.ThrottlePeriod
        /// seconds old, that code is left out of the list, neither set nor cleared. Any exception
        /// is logged and rethrown to the setter or caller.
        /// </summary>
        void checkPowerDiagnostic()
        {
            var odometerFactor = 5.0f;
            var EngineHoursFactor = 10.0f;
            var tsCodes = new List<TSCode>();

            try
            {
                if (EldPowerEngineState.Value == false)
                {
                    // If the engine isn't on, any "issues" are moot. They only matter when the engine is running.
                    tsCodes.Add(new TSCode { Code = "Ts2001", InErrorState = false });
                    tsCodes.Add(new TSCode { Code = "Ts2000", InErrorState = false });
                }
                else
                {
                    // Compares wall-clock time between the two last readings with the engine hours
                    // counted over the same span. Example: 100.0 h at 10:00 and 100.5 h at 10:10
                    // gives 10 minutes against 30, a 20-minute gap over the 10-minute factor, so
                    // Ts2001 is raised.
                    var iEDeltaTime = EngineHoursTimeUTC - LastEngineHoursTimeUTC;
                    var iEDeltaEngineHours = TimeSpan.FromHours(EngineHours) - TimeSpan.FromHours(LastEngineHours);
                    
                    // The gap test needs both readings non-zero and the previous one taken since
                    // this engine start; separately, a latest reading over 10 minutes old is also
                    // an error.
                    if ((EngineHours > 0 && LastEngineHours > 0 && LastEngineHoursTimeUTC >= enginePowerSartTimeUTC &&
                        Math.Abs((iEDeltaTime - iEDeltaEngineHours).TotalMinutes) > EngineHoursFactor) ||
                        (EngineHoursTimeUTC != DateTime.MinValue && (Clock.UtcNow.Subtract(EngineHoursTimeUTC)).TotalMinutes > EngineHoursFactor))
                    {
                        if ((Clock.UtcNow.Subtract(LastPowerComplianceEngineHoursErrorTimeStamp)).TotalSeconds > SM58Settings.ThrottlePeriod)
                        {
                            LastPowerComplianceEngineHoursErrorTimeStamp = Clock.UtcNow;
                            tsCodes.Add(new TSCode { Code = "Ts2001", InErrorState = true });
                        }
                    }
                    else
                    {
                        tsCodes.Add(new TSCode { Code = "Ts2001", InErrorState = false });
                    }

                    if (IsMoving == true)
                    {
                        // Odometer errors are a jump of more than 5 km between readings (1000.0 to
                        // 1006.2 km trips it), readings over 10 minutes apart during this motion,
                        // or a latest reading over 10 minutes old. EngineHoursFactor supplies the
                        // 10 minutes here too.
                        var odometerDeltaDistance = (OdometerInKilometer - LastOdometerInKilometer);
                        var odometerDeltaTime = OdometerTimeUTC - LastOdometerTimeUTC;
                        if ((OdometerInKilometer > 0 && LastOdometerInKilometer > 0 &&
                            (odometerDeltaDistance) > odometerFactor) ||
                            (LastOdometerTimeUTC != DateTime.MinValue && OdometerTimeUTC != DateTime.MinValue &&
                            LastOdometerTimeUTC >= motionStartTimeUTC && (odometerDeltaTime).TotalMinutes > EngineHoursFactor) ||
                               (OdometerTimeUTC != DateTime.MinValue && (Clock.UtcNow.Subtract(OdometerTimeUTC)).TotalMinutes > EngineHoursFactor))
                        {
                            if ((Clock.UtcNow.Subtract(LastPowerComplianceOdometerErrorTimeStamp)).TotalSeconds > SM58Settings.ThrottlePeriod)
                            {
                                LastPowerComplianceOdometerErrorTimeStamp = Clock.UtcNow;
                                tsCodes.Add(new TSCode { Code = "Ts2000", InErrorState = true });
                            }
                        }
                        else
                        {
                            tsCodes.Add(new TSCode { Code = "Ts2000", InErrorState = false });
                        }
                    }
                    else
                    {
                        // A standing vehicle is not expected to report distance, so the odometer
                        // code is cleared.
                        tsCodes.Add(new TSCode { Code = "Ts2000", InErrorState = false });
                    }
                }

                ServiceContainer.GetService<IPopupService>()
                    .Popup("Diagnostics.PowerCompliance", tsCodes);
            }
            catch (Exception ex)
            {
                Logger.Error(TAG, ex);
                throw;
            }
        }

        public string Name { get { return "EldEmsTranslatorService"; } }

        public int Order { get { return 0; } }

        public DateTime DataTimestamp
        {
            get
            {
                if (lastEmsTimestamp == DateTime.MinValue)
                {
                    Int64 lastUTCTicks = 0;
                    // If no timestamp is stored, the current time's ticks are the default, so the
                    // first read returns the current time.
                    if (Int64.TryParse(emsSettings.GetValue(LastEmsTimeStampKey, Clock.UtcNow.Ticks.ToString()), out lastUTCTicks))
                    {
                        lastEmsTimestamp = new DateTime(lastUTCTicks);
                    }
                }

                return lastEmsTimestamp;
            }
            private set
            {
                if (lastEmsTimestamp == value) return;

                lastEmsTimestamp = value;

                emsSettings.SetValue(LastEmsTimeStampKey, lastEmsTimestamp.Ticks.ToString());
            }
        }
        public string VIN
        {
            get
            {
                // Loaded lazily from the settings while the cached value is empty; the setter
                // persists only real changes.
                if (vehicleVin.Equals(String.Empty))
                {
                    vehicleVin = emsSettings.GetValue(VehicleVinKey, string.Empty);
                }
                return vehicleVin;
            }
            private set
            {
                if (vehicleVin == value) return;

                vehicleVin = value;
                emsSettings.SetValue(VehicleVinKey, vehicleVin);
            }
        }

        private const string LastEmsTimeStampKey = "LastEMSTimestamp";
        private const string VehicleVinKey = "vehicleVIN";

        private const String KEY_MOVING_STATE = "movingState";
        private const String KEY_ENGINEPOWER_STATE = "enginePowerState";
        private const String KEY_ODOMETER_STATE = "odometerState";
        private const String KEY_ENGINE_HOURS_STATE = "engineHoursState";
        private const String KEY_PEAK_SPEED_STATE = "peakSpeedState";

        private float lastOdometerState = 0;
        private float lastengineHoursState = 0;
        private DateTime lastEmsTimestamp = DateTime.MinValue;
        private string vehicleVin = string.Empty;

        public ELDEMSTranslatorService()
        {
            dcuDataMessage = StateService.This.Find<BoolState>("dcu.message");
            EngineHoursTimeUTC = DateTime.MinValue;
            OdometerTimeUTC = DateTime.MinValue;
            EldMovingState = StateService.This.Find<BoolState>("eld.moving_state");
            EldMovingState.Name = "eld.moving_state";
            EldPowerEngineState = StateService.This.Find<BoolState>("eld.power_engine_state");
            EldOdometerState = StateService.This.Find<StringState>("eld.ems.odometer");
            EldCurrentSpeedState = StateService.This.Find<IntState>("eld.ems.currenspeed");
            EldPeakSpeedState = StateService.This.Find<IntState>("eld.ems.peakspeed");
            EldEngineHoursState = StateService.This.Find<StringState>("eld.ems.enginehours");
            IgnitionState = StateService.This.Find<BoolState>("ignition");

            // The timer is only created here; Start arms it through ResetDisconnectCheckTimer.
            disconnectCheckTimer = new System.Timers.Timer(10 * 1000);
            disconnectCheckTimer.Elapsed += DisconnectCheckTimer_Elapsed;

            SM58Settings = new SM58Message();
            SM68Settings = new SM68Message();
        }

        /// <summary>
        /// Runs on every change of the message state, ignoring its value, and does nothing while
        /// the ELD is disabled. Each reading has its own try block, so a failure on one value is
        /// logged and the rest are still applied.
        /// </summary>
        protected void UpdateEldEMS(bool obj)
        {
            if (!eldService.IsEldEnabled) return;

            DataTimestamp = Clock.UtcNow;
            VIN = RtComputeData.getSM27Value(Sm27DataType.VEHICLE_VIN,
                                             Sm27UnitType.NONE);
            ResetDisconnectCheckTimer();

            // Odometer
            try
            {
                // The raw odometer is divided by 10 to give kilometres: a raw 123456 becomes
                // 12345.6.
                float odo = (float)(RtComputeData.DcuData.
                    DcuDataHashMap[RtdType.DataType.RawVehicleOdo].Value)
                    / 10;

                OdometerInKilometer = odo;
            }
            catch (Exception ex)
            {
                Logger.Warn("EldEms - Odometer", ex);
            }

            // Engine Hours 
            try
            {
                EngineHours = (float)(RtComputeData.DcuData.
                    DcuDataHashMap[RtdType.DataType.RawEngineHours].Value);
            }
            catch (Exception ex)
            {
                Logger.Warn("EldEms - Engine Hours", ex);
            }

            // Engine power is evaluated before speed so that, when motion requires power, the
            // motion check sees the current engine state.
            try
            {
                // RPM
                Int32 rpmVal = (Int32)(RtComputeData.DcuData.DcuDataHashMap[RtdType.DataType.RawRPM].Value);

                EvaluateEnginePower(rpmVal);
            }
            catch (Exception ex)
            {
                Logger.Warn("EldEms - RPM", ex);
            }

            try
            {
                Int32 speedVal = (Int32)(RtComputeData.DcuData.DcuDataHashMap[RtdType.DataType.RawRoadSpeed].Value);

                CurrentSpeed = speedVal;

                // Peak speed is updated before the motion check, and IsEngineOn resets it to zero
                // when the engine turns on, so it covers the current engine run.
                if (CurrentSpeed > PeakSpeed)
                {
                    PeakSpeed = CurrentSpeed;
                }

                EvaluateIsMoving(speedVal, eldService.MinimumSpeedThresholdKMpH);
            }
            catch (Exception ex)
            {
                Logger.Warn("EldEms - Speed", ex);
            }
        }

        protected void EvaluateEnginePower(Int32 rpmVal)
        {
            // When ignition is required and off, power is forced off at once without the
            // one-second debounce.
            if (SM68Settings.IsIgnitionForPowerRequired)
            {
                if (IgnitionState.Value == false)
                {
                    if (rpmVal > 0)
                    {
                        Logger.Warn(TAG, "Ignition is Required to set Engine Power!", "Ign=" + IgnitionState.Value, "Rpm=" + rpmVal);
                    }
                    IsEngineOn = rpmGreaterThan0 = false;
                    return;
                }
            }

            // A change between zero and non-zero RPM only stamps the time; IsEngineOn follows once
            // that state has held at least one second, on the first message after that. Example:
            // RPM goes 0 to 800 at 10:00:00, and a message at 10:00:01 or later turns the engine
            // on.
            if (rpmGreaterThan0 != rpmVal > 0)
            {
                rpmGreaterThan0 = rpmVal > 0;
                rpmChangeUTC = Clock.UtcNow;
            }

            if (rpmChangeUTC.AddSeconds(1) <= Clock.UtcNow)
            {
                IsEngineOn = rpmGreaterThan0;
            }
        }

        protected void EvaluateIsMoving(Int32 speed, int minSpeedThresholdKMpH)
        {
            if (IsValidStateForMotion(speed) == false)
            {
                IsMoving = false;
                return;
            }

            // Motion starts once speed has been above the threshold for
            // MotionStartThresholdSeconds, counted from leaving zero; zero seconds starts it at
            // once. Readings between zero and the threshold neither start motion nor reset the
            // count, only an exact zero does. Example: threshold 8 km/h, 5 seconds, speed 10 at
            // 10:00:00 and 12 at 10:00:05 sets moving.
            if (IsMoving == false)
            {
                if (speed > minSpeedThresholdKMpH)
                {
                    if (isSpeedZero == true)
                    {
                        speedChangeFromZeroTime = Clock.UtcNow;
                        isSpeedZero = false;
                    }

                    if (SM68Settings.MotionStartThresholdSeconds == 0 || speedChangeFromZeroTime.AddSeconds(SM68Settings.MotionStartThresholdSeconds) <= Clock.UtcNow)
                    {
                        IsMoving = true;
                    }
                }
                else if (speed == 0)
                {
                    isSpeedZero = true;
                }
            }
            else if (IsMoving == true)
            {
                // Motion ends only after speed has been exactly zero for at least 3 seconds; any
                // non-zero reading restarts that wait.
                if (speed == 0)
                {
                    if (isSpeedZero == false)
                    {
                        speedChangeToZeroTime = Clock.UtcNow;
                        isSpeedZero = true;
                    }

                    if (speedChangeToZeroTime.AddSeconds(3) <= Clock.UtcNow)
                    {
                        IsMoving = false;
                    }
                }
                else
                {
                    isSpeedZero = false;
                }
            }
        }

        /// <summary>
        /// Each gate is checked only when its setting asks for it. Warnings are logged only when
        /// speed is above zero, so a parked vehicle without ignition does not flood the log.
        /// </summary>
        private bool IsValidStateForMotion(Int32 speed)
        {
            if (SM68Settings.IsIgnitionForMotionRequired)
            {
                if (IgnitionState.Value == false)
                {
                    if (speed > 0)
                    {
                        Logger.Warn(TAG, "Ignition is Required for Motion!", "Ign=" + IgnitionState.Value,
                            "speed=" + speed);
                    }
                    return false;
                }
            }

            if (SM68Settings.IsPowerForMotionRequired)
            {
                if (IsEngineOn == false)
                {
                    if (speed > 0)
                    {
                        Logger.Warn(TAG, "Engine Power is Required for Motion!", "Ign=" + IsEngineOn, "speed=" + speed);
                    }
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Stop then Start restarts the 10-second countdown, so it expires only after 10 seconds
        /// with no message.
        /// </summary>
        protected void ResetDisconnectCheckTimer()
        {
            disconnectCheckTimer.Stop();
            disconnectCheckTimer.Start();
        }

        /// <summary>
        /// Stops the timer so the reset runs once per silence; the next message restarts it.
        /// System.Timers.Timer raises this on a thread-pool thread.
        /// </summary>
        private void DisconnectCheckTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            disconnectCheckTimer.Stop();
            SetDefaultVariableState();
        }

        private void SetDefaultVariableState()
        {
            // Turning the engine off here runs the diagnostic, which clears both codes; resetting
            // rpmChangeUTC restarts the power debounce from now.
            IsEngineOn = rpmGreaterThan0 = IsMoving = false;
            rpmChangeUTC = Clock.UtcNow;
        }
        
        public void Start()
        {
            // The service and both settings are resolved here, so Start must run before any
            // message is handled.
            eldService = ServiceContainer.GetService<IELDService>();
            mainSettings = eldService.MainSettings;
            emsSettings = eldService.EmsSettings;

            try
            {
                EldMovingState.SetValue(emsSettings.GetBool(KEY_MOVING_STATE, false), false);
                // isSpeedZero is derived from the restored motion state so the next speed reading
                // starts the correct debounce.
                isSpeedZero = !EldMovingState.Value;
                if (IsMoving)
                {
                    // The real start times before the restart are unknown, so the compliance
                    // checks count from now.
                    motionStartTimeUTC = Clock.UtcNow;
                }
                EldPowerEngineState.SetValue(emsSettings.GetBool(KEY_ENGINEPOWER_STATE, false), false);
                if (IsEngineOn)
                {
                    enginePowerSartTimeUTC = Clock.UtcNow;
                }
                EldOdometerState.SetValue(emsSettings.GetValue(KEY_ODOMETER_STATE, "0"), false);
                EldEngineHoursState.SetValue(emsSettings.GetValue(KEY_ENGINE_HOURS_STATE, "0"), false);
                EldPeakSpeedState.SetValue(emsSettings.GetInt(KEY_PEAK_SPEED_STATE, 0), false);
                // Stamping both reading times now keeps the staleness checks from treating the
                // restored values as old.
                EngineHoursTimeUTC = Clock.UtcNow;
                OdometerTimeUTC = Clock.UtcNow;
            }
            catch (Exception ex)
            {
                Logger.Debug(this, "failed to set initial state values.", ex);
            }

            ResetDisconnectCheckTimer();

            // Subscribing last keeps updates from running before the stored state is restored.
            dcuDataMessage.StateChanged += UpdateEldEMS;
        }

        public void Stop()
        {
            dcuDataMessage.StateChanged -= UpdateEldEMS;
            disconnectCheckTimer.Stop();
        }
    }
}
