/*
 * A single process-wide timer that blanks the display after the ignition goes off or power is
 * lost, showing a countdown dialog first. Ignition changes and, on some platforms, the power.on
 * state feed PowerStateChanged, which either restores the display and closes the dialog or arms
 * the timer in its Prepare phase. The first tick shows the dialog and switches to one-second
 * ticks. Later ticks count down, turn the display off once at a platform-dependent threshold and
 * end the countdown at zero. The countdown also ends when charging stops during an ignition-off
 * wait, when power returns, or when the user cancels. The display itself is switched by a
 * platform-specific screen manager, chosen at construction and registered as a service.
 */
using System;
using Android.Content;
using Cyritro.Views;
using Evteza;
using Cyritro.UI.Extensions;
using Evteza.Diagnostics;
using Cyritro.Misc;
using Cyritro.Theme;
using Android.App;

namespace Cyritro.Pwm
{
    public class BlackScreen : UITimer
    {
        /// <summary>
        /// Seconds to wait after the ignition goes off before the dialog appears. It is multiplied
        /// by 1000 when set as Mills, giving 90000 ms.
        /// </summary>
        private const int Duration = 90;
        /// <summary>
        /// Number of one-second ticks the dialog counts down from once it is shown.
        /// </summary>
        private const int WaitCycle = 30;
        private readonly IScreenManager screenManager;
        /// <summary>
        /// The only instance, created in the static constructor. That constructor then runs
        /// InitExtraBattery, after the instance constructor has already set devInfo.
        /// </summary>
        public static readonly BlackScreen This;
        private BoolState usbConnectionState;
        private BoolState powerOn;
        private object sm56;
        /// <summary>
        /// Countdown value at or below which the display is turned off. It is 15 by default, and
        /// CreateScreenManager resets it to 0 on Dorleren.
        /// </summary>
        private int MinSleepWaitTime = 15;
        private DeviceInfo devInfo;
        static BlackScreen()
        {
            This = new BlackScreen();
            This.InitExtraBattery();
        }

        /// <summary>
        /// None means idle, Prepare means the timer is armed but the dialog is not shown yet, and
        /// Popup means the per-second countdown is running.
        /// </summary>
        enum BlackScreenState { None, Prepare, Popup };

        private BlackScreenState offState = BlackScreenState.None;

        private int count;
        /// <summary>
        /// Guards the turn-off step so the display is switched off at most once per countdown. It
        /// is reset in the Prepare step.
        /// </summary>
        private bool doneTurnOffScreen;

        private string popupContent;
        private CommonDialog notifyWindow;

        private CommonScreenManager cmnScreenManager = null;

        private PowerCase powerCase = PowerCase.IgnitionOff;


        /// <summary>
        /// Reads the last sticky battery broadcast by registering a null receiver. Status 2 and 5
        /// are Android's charging and full values; a missing extra gives -1, which counts as not
        /// charging.
        /// </summary>
        bool IsBatteryCharging()
        {
            var filter = new IntentFilter(Intent.ActionBatteryChanged);
            Intent battery = Application.Context.RegisterReceiver(null, filter);
            var status = battery.GetIntExtra("status", -1);
            var isCharging = status == 2 || status == 5;

            // On Dorleren the port availability state also counts as charging, so a powered dock
            // keeps the countdown alive even if the battery reports otherwise.
            if (devInfo.Platform == PlatformKind.Dorleren)
            {
                // device connected to dorleren charger.
                isCharging |= DorlerenPortAvailability.Value;
            }

            return isCharging;
        }

        /// <summary>
        /// Runs only for DotWatchPro-flagged platforms or the Dorleren 7 series. It clears the
        /// usb.connect and power.on states and routes later power.on changes into
        /// PowerStateChanged. It relies on devInfo, which the constructor has already set through
        /// CreateScreenManager.
        /// </summary>
        internal void InitExtraBattery()
        {
            if ((devInfo.Platform & PlatformKind.DotWatchPro) == PlatformKind.DotWatchPro
                || devInfo.IsDorleren7Series())
            {

                if (!devInfo.IsDorleren7Series())
                    sm56 = SM56Message.This;

                usbConnectionState = StateService.This.Find<BoolState>("usb.connect");
                usbConnectionState.SetValue(false, false);
                powerOn = StateService.This.Find<BoolState>("power.on");
                powerOn.SetValue(false, false);
                powerOn.StateChanged += (bool s) =>
                {
                    PowerStateChanged(s ? PowerCase.PowerOn : PowerCase.PowerOff);
                };
                
                if (devInfo.Platform  == PlatformKind.Dorleren)
                {
                    // Dorleren port availability drives power.on, which in turn raises PowerOn or
                    // PowerOff through the handler above.
                    DorlerenPortAvailability.StateChanged += (bool s) =>
                    {
                        powerOn.Value = s;
                    };
                }
            }
        }

        /// <summary>
        /// Also fills devInfo, which IsBatteryCharging and InitExtraBattery read, so it must run
        /// before either of them. Dorleren gets its own manager; every other platform gets a
        /// CommonScreenManager, which is also kept in cmnScreenManager.
        /// </summary>
        private IScreenManager CreateScreenManager()
        {
            devInfo = ServiceContainer.GetService<DeviceInfo>();

            bool isG77 = devInfo.IsDorleren7Series();

            switch (devInfo.Platform)
            {
                case PlatformKind.Dorleren:
                    // A wait of zero means the Dorleren display is turned off only when the
                    // countdown reaches zero, not after 15 seconds.
                    MinSleepWaitTime = 0;
                    return new DorlerenScreenManager(Application.Context, isG77);
                case PlatformKind.DotWatchPro:
                    return cmnScreenManager = new CommonScreenManager(Application.Context);
                default:
                    return cmnScreenManager = new CommonScreenManager(Application.Context);
            }
        }


        /// <summary>
        /// Subscribes to ignition changes, then builds the platform screen manager and registers it
        /// in the service container.
        /// </summary>
        private BlackScreen() : base(Duration)
        {
            StateService.This.Find<BoolState>("ignition").StateChanged += Ignition_StateChanged;

            ServiceContainer.AddService(screenManager = CreateScreenManager());

        }

        void Ignition_StateChanged(bool state)
        {
            PowerStateChanged(state ? PowerCase.IgnitionOn : PowerCase.IgnitionOff);
        }

        /// <summary>
        /// PowerOn ends the countdown and closes the dialog. Every other case records the cause,
        /// then either arms the timer in Prepare or restores the display.
        /// </summary>
        public void PowerStateChanged(PowerCase powerCase)
        {
            // start stays false for IgnitionOn, so that case closes the dialog, turns the display
            // on and stops the timer.
            bool start = false;

            if (powerCase == PowerCase.PowerOn)
            {
                StopPopup();
            }
            else
            {
                // Recorded before the early return below, so OnAction and the dialog title see the
                // latest cause even when the timer is not armed.
                this.powerCase = powerCase;

                if (powerCase == PowerCase.IgnitionOff)
                {
                    start = IsBatteryCharging();
                }

                if(powerCase==PowerCase.PowerOff)
                {
                    start = true;
                    // Before the runtime is initialised, a PowerOff only records the cause and
                    // leaves the timer state as it was.
                    if (!RuntimeEnvironment.This.Initialized)
                        return;
                }

                if (start == true)
                {
                    offState = BlackScreenState.Prepare;
                    // After PowerOff the dialog appears after one second; after IgnitionOff with
                    // charging, the first tick comes only after 90000 ms.
                    if (powerCase == PowerCase.PowerOff)
                        Mills = 1000;
                    else
                        Mills = Duration * 1000;
                }
                else
                {
                    ClosePopup();
                    screenManager.TurnOnDisplay(powerCase);
                }

                Logger.Debug(this, "Start UITimer: " + start);
                Start = start;
            }
        }

        public IScreenManager ScreenManager { get => screenManager; }

        /// <summary>
        /// Stops the timer, closes the dialog and returns to idle. It is used for PowerOn, when
        /// charging is lost and at the end of the countdown.
        /// </summary>
        void StopPopup()
        {
            Start = false;
            ClosePopup();
            offState = BlackScreenState.None;
        }

        protected override void OnAction()
        {
            base.OnAction();

            // Except after PowerOff, the countdown needs the device to keep charging. Once
            // charging stops, any tick ends it here, whatever the state.
            if (!IsBatteryCharging() && !(powerCase == PowerCase.PowerOff)) {
                StopPopup();
                return;
            }


            switch (offState)
            {
                // First tick: switch to one-second ticks, start the count at 30, show the dialog
                // and send the main.activity.screen.prepoff broadcast.
                case BlackScreenState.Prepare:
                    Mills = 1000;
                    offState = BlackScreenState.Popup;
                    count = WaitCycle;
                    doneTurnOffScreen = false;

                    ShowTurnOffScreenPopup();
                    var app = ServiceContainer.GetService<global::Android.App.Application>();
                    app.SendBroadcast("main.activity.screen.prepoff");
                    break;
                case BlackScreenState.Popup:
                    // With the default threshold of 15, ticks show 29 down to 16. The tick
                    // reaching 15 turns the display off and keeps the timer running, 14 down to 1
                    // are shown again, and the tick reaching 0 stops the countdown. With threshold
                    // 0 (Dorleren), the tick reaching 0 turns the display off and the next tick,
                    // at -1, stops it.
                    count--;
                    // The turn-off branch runs once. On Dorleren (minimum 0) it takes the tick where
                    // count reaches 0, so StopPopup is never reached and the timer keeps running.
                    if (!doneTurnOffScreen && count <= MinSleepWaitTime)
                    {
                        doneTurnOffScreen = true;
                        TurnOffScreen(true);
                    }
                    else if (count <= 0)
                    {
                        StopPopup();
                    }
                    else
                    {
                        var content = Application.Context.GetString(Resource.String.display_turned_off);
                        // The shown text is the base message with the remaining count appended
                        // after a colon.
                        notifyWindow.UpdateContent(popupContent + string.Format(":{0}", count), 0);
                        // During a PowerOff countdown, charging again ends it just as a returning
                        // power.on would.
                        if (powerCase == PowerCase.PowerOff && IsBatteryCharging()) // Power ;Off exit early
                            PowerStateChanged(PowerCase.PowerOn);
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Without continuous the timer stops. The countdown passes true so that the ticks after
        /// the turn-off still run.
        /// </summary>
        void TurnOffScreen(bool continuous = false)
        {
            Start = continuous;
            
            screenManager.TurnOffDisplay();
        }

        /// <summary>
        /// The null check makes repeated calls harmless, and clearing the field lets
        /// ShowTurnOffScreenPopup open a new dialog.
        /// </summary>
        void ClosePopup()
        {
            if (notifyWindow != null)
            {
                notifyWindow.CloseDialog("");
                notifyWindow = null;
            }
        }

        /// <summary>
        /// Does nothing while a dialog is open. Dorleren offers cancel and OK, while other
        /// platforms offer cancel only; the title differs between PowerOff and the ignition case.
        /// </summary>
        void ShowTurnOffScreenPopup()
        {
            if (notifyWindow != null)
                return;

            var ct = Application.Context;
            var button_ok = Application.Context.GetString(Resource.String.ok);
            var option1 = Application.Context.GetString(Resource.String.cancel);


            var options = new System.Collections.Generic.List<string>();

            if ( ServiceContainer.GetService<DeviceInfo>().Platform == PlatformKind.Dorleren )
                options = new System.Collections.Generic.List<string>() { option1, button_ok };
            else
                options = new System.Collections.Generic.List<string>() { option1 };

            var title = Application.Context.GetString(powerCase == PowerCase.PowerOff ? Resource.String.engine_is_off : Resource.String.engine_off);
            popupContent = Application.Context.GetString(Resource.String.display_turned_off);
            notifyWindow = new CommonDialog(title, options).AddContent(popupContent, 0.54f).SetTextSize(16);
            notifyWindow.ShowDialog(r =>
            {
                notifyWindow = null;
                // OK sets count to 0, so the next tick falls below the threshold and turns the
                // display off, or stops the countdown if the display is already off. Any other
                // result stops the timer while offState stays Popup.
                if (button_ok.Equals(r.ButtonResult))
                {
                    count = 0;
                }
                else
                {
                    Start = false;
                }
            });
        }

        /// <summary>
        /// Looked up lazily, because IsBatteryCharging can run before any Dorleren state is wanted.
        /// </summary>
        public BoolState DorlerenPortAvailability { get
            {
                if (dorlerenPortAvailability == null)
                    dorlerenPortAvailability = StateService.This.Find<BoolState>("dorleren.port.availability");
                return dorlerenPortAvailability;
            }
} BoolState dorlerenPortAvailability;

        /// <summary>
        /// Both managers built by CreateScreenManager derive from BaseScreenManager, so the cast
        /// succeeds. Init registers the manager's receiver, and DeInit undoes it.
        /// </summary>
        internal void Init()
        {
            BaseScreenManager bsm = screenManager as BaseScreenManager;
            bsm.RegisterReceiver();
        }

        internal void DeInit()
        {
            BaseScreenManager bsm = screenManager as BaseScreenManager;
            bsm.Unregister();
        }
    }
}
