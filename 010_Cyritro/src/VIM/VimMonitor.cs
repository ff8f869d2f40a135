/*
 * Decides on each environment message whether the vehicle is at or above the VIM velocity and
 * keeps the result in the "vim.speed.over" state, with a popup on each change. Speed comes from
 * the first available entry in speedSources, DCU before NMEA unless the vimprio setting selects
 * Gps. Going over takes effect at once, while leaving the over state waits for a Pollable counter
 * that each 2-second timer tick advances by 2 until it reaches DelayTime. The timer also clears
 * the state once when no environment message has arrived for 8 seconds. Activation hooks or
 * unhooks the ignition and environment handlers.
 */
using System;
using System.Collections.Generic;
using System.Timers;
using Evteza;
using Evteza.Diagnostics;

namespace Cyritro.VIM
{
    public class VimMonitor
    {
        private readonly VimService vim;

        Pollable delayOverSpeedJob;

        internal VimMonitor(VimService vim)
        {
            this.vim = vim;
            ignState = StateService.This.Find<BoolState>("ignition");
            overSpeed = StateService.This.Find<BoolState>("vim.speed.over");
            // Cleared directly instead of through SetOverSpeed, which is the path that sends the
            // popup.
            overSpeed.SetValue(false);
            delayOverSpeedJob = null;

            // List order is priority: index 0 is DCU and index 1 is NMEA, and SetSourcePriority
            // depends on these positions.
            speedSources.Add(new DcuSpeedProvider());
            speedSources.Add(new NmeaSpeedSource());

            InitTimer();
            // Applies the current activation now and again each time ActivatedChanged fires.
            OnActivated(vim.Enabled);
            vim.VimSettingMessage.ActivatedChanged += (s, e) => {
                OnActivated(vim.Enabled);
            };
        }

        public bool Available
        {
            get {
                // Reading this has a side effect: it sets prioSource to the first available
                // source, which This_EnvMessageUpdated then uses.
                foreach (var item in speedSources) {
                    if (item.Available) {
                        prioSource = item;
                        return true;
                    }
                }
                return false;
            }
        }

        private List<SpeedSource> speedSources = new List<SpeedSource>();

        public bool SpeedOver
        {
            get {
                return overSpeed.Value;
            }
            set {
                // Only a real change logs and calls SetOverSpeed, so repeated values send no
                // popup.
                if (overSpeed.Value == value) {
                    return;
                }
                if (value) {
                    Logger.Debug(this, string.Format("Vehicle is over speed -- {0}", DateTime.Now.ToLongTimeString()));
                    SetOverSpeed(true);
                }
                else {
                    Logger.Debug(this, string.Format("Vehicle is in low speed -- {0}", DateTime.Now.ToLongTimeString()));
                    SetOverSpeed(false);
                }
            }
        }

        private void StartDelayTime()
        {
            // A delay already counting is not restarted and keeps its original start.
            if (delayOverSpeedJob != null) {
                return;
            }
            Logger.Debug(this, string.Format("Start cancel VIM job -- {0}", DateTime.Now.ToLongTimeString()));
            delayOverSpeedJob = new Pollable(vim.DelayTime);
            delayOverSpeedJob.TimeReached += delegate {
                Logger.Debug(this, string.Format("Completed cancel VIM job -- {0}", DateTime.Now.ToLongTimeString()));
                // When the delay ends, the job is dropped and SpeedOver is cleared, which logs and
                // sends the popup.
                delayOverSpeedJob = null;
                SpeedOver = false;
            };
        }

        private SourceKind prioSourceKind;
        public SourceKind PrioSourceKind
        {
            get {
                return prioSourceKind;
            }
        }


        SpeedSource prioSource;

        private void SetOverSpeed(bool state)
        {
            overSpeed.Value = state;
            // Sends the popup on every call, even when the value does not change.
            vim.PopupService.Popup("vim.speed.over", overSpeed.Value);
        }

        internal void SetSourcePriority()
        {
            int prio = 0;
            try {
                string prioText = AppSettings.This["vimprio"];
                if (!string.IsNullOrEmpty(prioText)) {
                    // Only the first comma-separated number is used, reduced modulo 4; for example
                    // "5,2" gives 1. Only Gps moves the NMEA source to the front, and a parse
                    // error leaves the order unchanged.
                    prio = int.Parse(prioText.Split(',')[0]);
                    prio = prio % 4;
                    prioSourceKind = (SourceKind)prio;
                    if (PrioSourceKind == SourceKind.Gps) {
                        prioSource = speedSources[1];
                        speedSources.RemoveAt(1);
                        speedSources.Insert(0, prioSource);
                    }
                }
            }
            catch {
            }
        }

        int waitEnvSecs;
        Timer pollTimer;
        private void InitTimer()
        {
            waitEnvSecs = 0;
            pollTimer = new Timer();
            pollTimer.Enabled = true;
            // Each tick adds 2 to both the delay count and waitEnvSecs, so both count in the same
            // units as this interval in seconds.
            pollTimer.Interval = 2000;
            pollTimer.Elapsed += (s, e) => {
                if (delayOverSpeedJob != null) {
                    //timer ticks till each 2 sec
                    delayOverSpeedJob.Run(2);
                }
                waitEnvSecs += 2;
                // Each environment message resets the counter to 0, so this fires once, on the
                // fourth tick without a message.
                if (waitEnvSecs >= 8 && waitEnvSecs < 10) {
                    SetOverSpeed(false);
                }
            };
        }



        private void OnActivated(bool state)
        {
            // Disabling stops the timer, so a pending delay no longer advances and waitEnvSecs
            // stops counting.
            pollTimer.Enabled = state;
            if (state) {
                ignState.StateChanged += This_IgnitionStateChanged;
                EnvMessage.This.EnvMessageUpdated += This_EnvMessageUpdated;
            }
            else {
                ignState.StateChanged -= This_IgnitionStateChanged;
                EnvMessage.This.EnvMessageUpdated -= This_EnvMessageUpdated;
                SetOverSpeed(false);
            }
        }

        void This_EnvMessageUpdated(DateTime utc)
        {
            waitEnvSecs = 0;
            // A message that arrives after deactivation unhooks the handlers again and is dropped.
            if (!vim.Enabled) {
                OnActivated(false);
                return; // discard this
            }

            // With ignition off the check stops before Available runs. With no source available,
            // the over state is cleared at once without the delay.
            if (!ignState.Value || !Available) {
                SpeedOver = false; //canceled when ignition state is off
                return;
            }

            // Over when the source speed reaches or passes the configured velocity; with 60 and a
            // speed of 60 this counts as over.
            bool speedOver = vim.Velocity <= prioSource.GetSpeed();
            // Dropping below while over starts the delay instead of clearing the state.
            if (!speedOver && overSpeed.Value) {
                StartDelayTime();
                return;
            }
            SpeedOver = speedOver;
        }

        void This_IgnitionStateChanged(bool state)
        {
            if (state) {
                vim.PopupService.Popup("vim.ignition.on", true);
            }
            else {
                SetOverSpeed(false);
            }
        }

        internal BoolState overSpeed;
        private BoolState ignState;

        /// <summary>
        /// Adds the elapsed time on each Run and raises TimeReached once the total reaches the
        /// limit. It would raise it on every later Run too, but the owner drops the job on the
        /// first.
        /// </summary>
        class Pollable
        {
            public event EventHandler TimeReached;

            int time;
            int maxDaleyTime;

            internal Pollable(int maxDaleyTime)
            {
                this.maxDaleyTime = maxDaleyTime;
                time = 0;
            }

            internal void Run(int interval)
            {
                time += interval;

                if (time >= maxDaleyTime) {
                    if(TimeReached != null) TimeReached(this, System.EventArgs.Empty);
                }
            }
        }
    }
}
