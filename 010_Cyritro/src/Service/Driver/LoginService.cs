/*
 * Tracks driver logon and logoff. The pin, the name and the logged-on flag are persisted in the
 * "Id" section of the driver config and mirrored into shared state objects. Logon and logoff
 * events are sent as "X" SMDP messages once the driver service is initialized. Server replies
 * arrive through an owned DriverIdUpdateMessage, whose callback is LogonUpdateHandle. Ignition
 * changes drive popups and the auto-logoff executor, and OnDoingLogin starts and stops a
 * LogonTimeoutMonitor. Load, called from DriverService.Start, reads the stored values into the
 * fields.
 */
#define DEBUG

using System;
using Evteza;
using Evteza.Diagnostics;
using Evteza.IO;
using Evteza.Text;
using Evteza.Text.Smdp;

namespace Cyritro.Service.Driver
{
    /// driver identification.
    public class LoginService : DriverIdMessage
    {
        const string KeyAvlId = "AvlId";

        const string KEY_PIN = "Pin";

        const string KEY_LOGIN = "Login";

        const string KEY_NAME = "Name";

        /// driver service.
        /// it's circular reference.
        internal readonly LoginService driverId;
        internal readonly DriverService drvService;

        readonly DriverIdUpdateMessage LoginUpdateMessage;

        string authenticationDescription;

        bool waitActivation = false;

        /// activation place.
        public bool WaitActivation
        {
            get { return waitActivation; }
            set { waitActivation = value; }
        }

        string name = "";
        /// driver Name
        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                // Equal values return early, here and in the Pin and LoginState setters. The ini
                // section and the state objects are written only on real changes.
                if (name == value)
                {
                    return;
                }
                name = value;
                IdSettings.SetValue(KEY_NAME, value);
                NameState.Value = name;
            }
        }

        string pin = "";
        ///<summary>Driver PIN</summary>
        public string Pin
        {
            get
            {
                return pin;
            }
            internal set
            {
                if (pin == value)
                {
                    return;
                }
                pin = value;
                // Once Load has subscribed DriverPinChanged, setting PinState puts "..." in Name.
                // The name stays that way until a Success reply supplies the real one.
                PinState.Value = value;
                IdSettings.SetValue(KEY_PIN, value);
            }
        }

        /// <summary>
        /// Gets the login status.
        /// </summary>
        bool loginState = false;
        public bool LoginState
        {
            get
            {
                return loginState;
            }
            set
            {
                if (loginState == value)
                {
                    return;
                }

                loginState = value;
                IdSettings.SetBool(KEY_LOGIN, value);
                LogonState.Value = value;

                // A successful logon silences the monitor's beeping and stops the login timeout.
                if (value)
                {
                    loginMonitor.DoBeeping = false;
                    OnDoingLogin(false);
                }

                // Before Start completes, a change is stored but work time and the popup service
                // are not told about it.
                if (drvService.Initialized)
                {
                    drvService.worktimeService.OnLogonStateChanged(value);
                    drvService.PopupService.Popup("Login.State.Changed", new BoolState(loginState));
                }
            }
        }

        internal BoolState IgnState {get;private set;}

        internal StringState AvlIdState { get; private set; }

        internal StringState PinState { get; private set; }

        internal StringState NameState { get; private set; }

        AutoLogoffExecutor autoLogoffExecutor;

        public AutoLogoffExecutor AutoLogoffExecutor
        {
            get
            {
                // The executor is created on first access and reused after that.
                if (autoLogoffExecutor == null){ autoLogoffExecutor = new AutoLogoffExecutor(this); }
                return autoLogoffExecutor;
            }
        }

        public BoolState LogonState { get; private set; }

        public BoolState Online { get; private set; }

        public BoolState IdEnabled { get; set; }

        IniSector IdSettings = null;

        LogonTimeoutMonitor loginMonitor;

        readonly bool D = true;

        /// <summary>
        /// Initializes a new instance of LoginService class.
        /// </summary>
        /// <param name="drvService">Driver service.</param>
        public LoginService(DriverService drvService) : base()
        {
            // Runs on every change of the message-count state. It acts only while ignition is off
            // and the timeout monitor is running.
            StateService.This.Find<IntState>("env.message.count").StateChanged += (c) =>
            {
                if (!IgnState.Value && loginMonitor.Monitoring)
                {
                    // it repeats when login on other device.
                    OnDoingLogin(false); // cancel 'do logging' status .
                }
            };
            loginMonitor = new LogonTimeoutMonitor(this);

            IdSettings = drvService.config["Id"];

            driverId = this;
            this.drvService = drvService;
            WaitActivation = false;

            // Its constructor registers the "U" dispatcher entry. The callback set next routes the
            // parsed replies to LogonUpdateHandle.
            LoginUpdateMessage = new DriverIdUpdateMessage();
            LoginUpdateMessage.UpdateAction = this.LogonUpdateHandle;

            IgnState = StateService.This.Find<BoolState>("ignition");
            IgnState.StateChanged += IgnStateChanged;
            AvlIdState = StateService.This.Find<StringState>("avlid.state");
            PinState = StateService.This.Find<StringState>("driver.pin");
            NameState = StateService.This.Find<StringState>("driver.name");
            LogonState = StateService.This.Find<BoolState>("login");
            IdEnabledAction = OnDriverIdSettingChanged;
            Online = StateService.This.Find<BoolState>("online");
            // Online and IdEnabled both start true, so Enabled at first depends only on
            // WaitActivation and base.Enabled.
            Online.Value = true;
            IdEnabled = StateService.This.Find<BoolState>("id.enabled");
            IdEnabled.Value = true;
        }

        void DriverPinChanged(string pin)
        {
            Name = "...";
        }

        internal void Load()
        {
            // Fields are assigned directly, bypassing the setters. Loading writes nothing back to
            // the ini file and raises no popups or work-time callbacks.
            pin = IdSettings.GetValue(KEY_PIN, "");
            PinState.Value = pin;
            // Subscribed after PinState receives the stored pin, so loading does not replace the
            // name with "...".
            PinState.StateChanged += DriverPinChanged;

            loginState = IdSettings.GetBool(KEY_LOGIN);
            LogonState.Value = loginState;

            name = IdSettings.GetValue(KEY_NAME, "");
            NameState.Value = name;
        }

        /// <see cref="ISmdpHandler.Enabled"/>
        public override bool Enabled
        {
            get
            {
                // All four conditions must hold. Activated below ignores IdEnabled and Online.
                return !WaitActivation
                    && IdEnabled.Value
                    && base.Enabled && Online.Value;
            }
        }

        /// <see cref="LoginService.Enabled"/>
        public bool Activated
        {
            get
            {
                return base.Enabled && !waitActivation;
            }
        }

        /// <see cref="ISM62Service.ChangeIdState"/>
        public void ChangeIdState(bool login, string pin, bool auto)
        {
            if (login)
            {
                DoLogon(pin);
                // The rest-alert window is hidden even when DoLogon returned early because a
                // driver was already logged on.
                drvService.worktimeService.HidingRestAlertWindow = true;
            }
            else
            {
                if (drvService.MobileMode)
                {
                    // IgnStateChanged returns early in mobile mode, so this service's own ignition
                    // handling does not run for this change.
                    IgnState.Value = false; // force to close fleet
                }

                ManualLogoff();
                if (auto)
                {
                    // With auto set, the auto-logoff executor is also stopped after the logoff.
                    this.AutoLogoffExecutor.Stop();
                }
            }
        }

        public void DoLogon(string pin)
        {
            if (D) Logger.Debug(this, "Driver has logged on with pin " + pin + " isLogged: " + loginState.ToString());

            // A second logon while already logged on changes nothing. The pin is kept and no event
            // is sent.
            if (loginState) return;

            // set and save IDs
            Pin = pin;

            // The event is sent after the pin is stored but before LoginState becomes true.
            SendDriverIdEvent(LogonType.Logon, pin);

            // set current state logged
            LoginState = true;
        }

        internal void ManualLogoff()
        {
            SendLogoffMessage(LogonType.ManualLogoff);
        }

        ///<see cref="ISM62Service.SendLogoffMessage"/>
        public void SendLogoffMessage(LogonType type)
        {
            // Does nothing when no driver is logged on, so repeated logoffs send only one event.
            if (loginState)
            {
                if (D) Logger.Debug(this, "Driver has logged off with pin " + pin);

                SendDriverIdEvent(type, pin);

                LoginState = false;
            }
        }

        public void SendLogonFailedMessage()
        {
            if (D) Logger.Debug(this, "Send driver \"FailedLogon\" event");
            SendDriverIdEvent(LogonType.FailedLogon, this.pin);
        }

        void SendDriverIdEvent(LogonType type, string pin)
        {
            if (this.drvService.Initialized)
            {
                // Sent only after initialization, as message "X" with "I,type,R,pin/avlid". For
                // example, type value 1, pin "1234" and avl id "A7" give "I,1,R,1234/A7".
                SmdpBroker.ToQube("X").Format("I,{0},R,{1}/{2}", (int)type, pin, this.AvlIdState.Value).Send();
            }
        }

        void IgnStateChanged(bool state)
        {
            // Ignored before the runtime is initialized, and in mobile mode.
            if (!RuntimeEnvironment.This.Initialized || drvService.MobileMode)
            {
                return;
            }

            if (D) Logger.Debug(this, "Ignition state was changed: " + state.ToString());

            if (state)
            {
                OnIgnitionOn();
            }
            else
            {
                // stop timeout controller when ignition off
                OnDoingLogin(false);

                OnIgnitionOff();
            }
        }

        void OnIgnitionOn()
        {
            IgnitionAction action = IgnitionAction.On;
            // Turning the ignition on cancels any pending auto-logoff.
            this.AutoLogoffExecutor.Stop();
            // If no one is logged on or activation is pending, the wait is cleared and Activated
            // is reported. Otherwise, with the service level above 1, a status selection is
            // requested.
            if (WaitActivation || !LoginState)
            {
                WaitActivation = false;
                action = IgnitionAction.Activated;
            }
            else if (drvService.ServiceLevel > 1)
            {
                 action = IgnitionAction.SelectStatusOn;
            }

            // Enabled is read after WaitActivation may have been cleared, so an activation can
            // itself allow this popup.
            if (Enabled)
            {
                drvService.PopupService.Popup("ignition", new IntState((int)action));
            }
        }

        void OnIgnitionOff()
        {
            IgnitionAction action = IgnitionAction.Off;
            // When a driver is logged on and auto-off is enabled, the executor runs and no popup
            // is raised. Otherwise the popup asks for a status when the level is above 1.
            if (AutoOffEnabled && LoginState)
            {
                this.AutoLogoffExecutor.Start();
            }
            else
            {
                if (drvService.ServiceLevel > 1)
                {
                    action = IgnitionAction.SelectStatusOff;
                }
                if (Enabled)
                {
                    drvService.PopupService.Popup("ignition", new IntState((int)action));
                }
            }
        }

        void LogonUpdateHandle(LogonResponse logonResponse)
        {
            var tag = (SmdpMessage)logonResponse.Tag;

            // A reply for a different pin is rejected with BadParam and raises no popup.
            if (!pin.Equals(logonResponse.Pin))
            {
                tag.Reason = SmdpMessage.AckReason.BadParam;
                return;
            }

            switch (logonResponse.Response)
            {
                case LoginResponseCode.Success:
                    // Success updates the name only while the driver is still logged on.
                    if (loginState){
                        Name = logonResponse.Description;
                        authenticationDescription = "Logged on OK";
                    }
                    break;
                case LoginResponseCode.FailedUnknow:
                    authenticationDescription = "Unknown logging failed";
                    // Clears the flag directly, without sending a logoff event.
                    LoginState = false;
                    break;
                case LoginResponseCode.FailedPinInUse:
                    authenticationDescription = string.Format("Pin has been used by avlid:{0}", logonResponse.Description);
                    LoginState = false;
                    break;
                case LoginResponseCode.ForceLogoff:
                    authenticationDescription = "Force logged off by server";
                    // A server-forced logoff goes through EnforcedLogoff. That may apply the
                    // default logoff status, and it then sends an AutoLogoff event.
                    drvService.EnforcedLogoff(DriverStatusMessage.Reason.AutoLogoff, true);
                    break;
            }

            // Raised for every reply whose pin matches, including codes not handled above.
            drvService.PopupService.Popup("Login.Update", logonResponse);
        }

        void OnDriverIdSettingChanged(bool state)
        {
            // Ignored until the driver service is initialized.
            if (!drvService.Initialized)
            {
                return;
            }

            if (D) Logger.Debug(this, "Enable driver id changed: " + state.ToString());

            if (state)
            {
                // Re-enabling sets WaitActivation except in mobile mode. The next ignition-on
                // clears it.
                WaitActivation = !drvService.MobileMode;
            }
            else
            {
                if (drvService.MobileMode)
                {
                    // In mobile mode, disabling is answered by setting the base Enabled flag back
                    // to true.
                    Enabled = true;
                } else {
                    // Outside mobile mode, and with statuses in use, movement detection stops and
                    // a BaseLogoff status is sent. That status is the default logoff status, or
                    // the current status when the logoff keeper is disabled.
                    if ( this.drvService.statusService.Enabled)
                    {
						drvService.driverScheme.StopAllDetectionOfMovement();
	                    var defaultLogoff = this.drvService.statusService.DefaultLogoff;
	                    int statusId = defaultLogoff.id;
	                    if (!defaultLogoff.Enabled)
	                    {
	                        statusId = this.drvService.statusService.CurrentStatus.id;
	                    }
	                    this.drvService.statusService.SendStatus(DriverStatusMessage.Reason.BaseLogoff, statusId, false);
	                }
                    // The driver is then logged off as AutoLogoff, if one is logged on.
                    SendLogoffMessage(LogonType.AutoLogoff);
                }
            }

            //变化发送
            drvService.PopupService.Popup("Login.Enabled", state);
        }

        internal void OnDoingLogin(bool state)
        {
            if (state)
            {
                loginMonitor.Start();
            }
            else
            {
                loginMonitor.Stop();
            }
        }
    }
}
