/*
 * Builds a key from a fast burst of digit keystrokes and starts a logon with it. OnKeyDown appends
 * each digit with its timestamp. The first digit starts a scheduled check that retrieves the key
 * once 400 ms have passed, and Enter retrieves it at once. A key counts only with at least four
 * digits that arrived within 300 ms; it then runs Command, or opens the Rfid.Logon popup when
 * Command is null.
 */
using Android.Runtime;
using Android.Views;
using Evteza;
using Cyritro;
using Evteza.Diagnostics;
using System.Collections.Generic;
using System.Text;
using System;

namespace Cyritro.Presentation
{
    public class RfidReader
    {
        private List<long> textTimes;
        private ScheduleTask autoIdTask;
        /// <summary>
        /// True while no detection is running; Append starts a job when it is true, and RetrieveKey
        /// sets it back.
        /// </summary>
        private bool done;
        private long startTime;
        private readonly IPopupService PopupService;
        public Action Command;

        private StringBuilder sb = new StringBuilder();
        /// <summary>
        /// Time of the last digit, ShiftLeft or F12; it stays -1 until the first such key.
        /// </summary>
        private long lastTime = -1;

        internal RfidReader(Action cmd = null)
        {
            Command = cmd;
            done = true;
            textTimes = new List<long>();
            PopupService = ServiceContainer.GetService<IPopupService>();
        }

        private void RetrieveKey()
        {
            // Stopping the task first keeps the scheduled callback from retrieving the same key
            // twice.
            if (autoIdTask != null)
            {
                autoIdTask.Stop();
                autoIdTask = null;
            }
            if (done)
                return;

            var key = sb.ToString();
            var time = Calculate(textTimes);
            Logger.Debug(this, "Driver Key length: ", key.Length, time);
            // Example: digits at 1000, 1040, 1090 and 1130 ms give 130 ms with length 4, so the
            // key is accepted; three digits are rejected however fast they arrive.
            if (time < 300 && sb.Length >= 4)
            {
                Logger.Debug(this, "Do driver rfid logon if it was logged out");
                if (Command == null)
                    PopupService.Popup<string>("Rfid.Logon", key);
                else
                    Command();
            }

            Reset();
            done = true;
        }

        private void Reset()
        {
            textTimes.Clear();
            sb.Clear();
        }

        private void StartDetectionJob()
        {
            done = false;
            startTime = DateTimeHelper.GetTimeMillis(Clock.UtcNow);
            autoIdTask = ServiceContainer.GetService<IScheduleTaskService>().AddTask("login.RfidReader", 1, t =>
            {
                var now = DateTimeHelper.GetTimeMillis(Clock.UtcNow);
                // Time is measured from the first digit of this burst, so the whole key has to
                // arrive within about 400 ms.
                if (now - startTime > 400)
                    RetrieveKey();
            }, true);
        }

        public char? OnKeyDown([GeneratedEnum] Keycode keyCode)
        {
            char? ret = null;

            Logger.Debug(this, "KeyDown() ", keyCode, ((int)keyCode).ToString("X"));
            switch (keyCode)
            {
                case Keycode.ShiftLeft:
                    // ShiftLeft and F12 add no character but refresh lastTime, which keeps the
                    // next digit from resetting the buffer.
                    lastTime = DateTimeHelper.GetTimeMillis(Clock.UtcNow);
                    break;
                case Keycode.F12:
                    lastTime = DateTimeHelper.GetTimeMillis(Clock.UtcNow);
                    break;
                case Keycode.Enter:
                    RetrieveKey();
                    break;
                default:
                    if (Keycode.Num0 <= keyCode && keyCode <= Keycode.Num9)
                    {
                        // Num0 to Num9 are consecutive key codes, so the offset gives the digit:
                        // Num7 yields '7'.
                        var c = (char)('0' + ((int)keyCode - (int)Keycode.Num0));
                        Append(c);
                        ret = c;
                    }
                    break;
            }

            return ret;
        }

        public static long Calculate(List<long> textTimes)
        {
            // The gaps between entries add up to last minus first; an empty or single-entry list
            // gives 0.
            long ret = 0;
            if (textTimes.Count > 0)
            {
                long last = textTimes[0];
                for (int i = 1; i < textTimes.Count; i++)
                {
                    ret += (textTimes[i] - last);
                    last = textTimes[i];
                }
            }

            return ret;
        }

        private void Append(char c)
        {
            bool shouldReset = (lastTime == -1);
            // A gap of more than 1000 ms since the last key starts a new key and drops the stale
            // digits.
            if (!shouldReset && DateTimeHelper.GetTimeMillis(Clock.UtcNow) - lastTime > 1000)
                shouldReset = true;

            if (shouldReset)
            {
                Logger.Debug(this, "Reset RFID buffer!!!");
                Reset();
            }

            if (done)
            {
                Logger.Debug(this, "Start detection job!!!");
                StartDetectionJob();
            }

            sb.Append(c);
            textTimes.Add(lastTime = DateTimeHelper.GetTimeMillis(Clock.UtcNow));
        }
    }
}
