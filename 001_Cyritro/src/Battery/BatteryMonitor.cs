/*
 * Listens for Android battery-changed broadcasts and turns the raw readings into a power flag, a
 * percentage and a rate of change, stored in shared named states. BatteryReceiver.OnReceive copies
 * voltage, scale, level and status from the intent into an IBatteryState. That state comes from
 * the service container, or is a local DroidBatteryState when the container has none.
 * StatusChanged is invoked only when the status differs from the last one recorded. BatteryMonitor
 * hooks that callback to set the power flag. After the base call it derives the percentage and a
 * trend in percent per minute. Register must be called with a context before any broadcast
 * arrives.
 */
using System;
using Android.Content;
using Cyritro.Qube;
using Evteza;
using Evteza.Diagnostics;
using Cyritro.Battery;
using Android.OS;

namespace Cyritro.Battery
{
    public class BatteryMonitor : BatteryReceiver
    {
        private readonly BoolState powerOn;
        private readonly IntState batteryPercentage;
        private readonly State<double> batteryTrend;
        private DateTime previousTimestamp = DateTime.MinValue;
        /// <summary>
        /// -1 means no reading has been taken yet. The first OnReceive only records a baseline and
        /// computes no trend.
        /// </summary>
        private double previousBatteryPercentage = -1;

        public BatteryMonitor()
            : base()
        {
            // Replaces any callback set earlier, so the base OnReceive reports status changes to
            // this method.
            StatusChanged = MonitoredStatusChanged;
            powerOn = StateService.This.Find<BoolState>("power.on");
            batteryPercentage = StateService.This.Find<IntState>("battery.percentage.int");
            batteryTrend = StateService.This.Find<State<double>>("battery.trend.double");
        }

        private void MonitoredStatusChanged(IBatteryState state)
        {
            Logger.Debug(this, "Battery power state: ", state.Status);
            // Unknown status matches no case and leaves powerOn as it was.
            switch (state.Status)
            {
                case BatteryKind.Charging:
                case BatteryKind.Full:
                    powerOn.Value = true;
                    break;
                case BatteryKind.Discharging:
                case BatteryKind.NotCharging:
                    powerOn.Value = false;
                    break;
            }
        }

        public override void OnReceive(Context arg0, Intent intent)
        {
            // Captured before the intent is parsed, so the time reflects when the broadcast
            // arrived.
            var readTime = Clock.UtcNow;
            base.OnReceive(arg0, intent);
            var scale = batteryState.Scale;
            // Integer division truncates: level 37 on scale 50 gives 37*100/50 = 74, and level 1
            // on scale 3 gives 33. Scale is never zero here, because the base replaces 0 with 100.
            var value = scale == 100 ? batteryState.Level : batteryState.Level * 100 / scale;
            if (previousBatteryPercentage > -1)
            {
                // The trend is recomputed only when the percentage changes, so timeDelta spans
                // back to the last change, not to the last broadcast. For example, 80% and then
                // 79% six minutes later gives -1/6 ≈ -0.167 per minute.
                if (previousBatteryPercentage != value)
                {
                    var timeDelta = (readTime - previousTimestamp).TotalMinutes;
                    var percentDelta = value - previousBatteryPercentage;
                    var trend = percentDelta / timeDelta;
                    batteryTrend.Value = trend;

                    previousBatteryPercentage = value;
                    previousTimestamp = readTime;
                    Logger.Debug(this, "Battery: ", $"Level={value}%; trend={batteryTrend.Value}; Voltage={batteryState.Voltage};");
                }
            }
            else
            {
                previousBatteryPercentage = value;
                previousTimestamp = readTime;
            }

            // Written on every broadcast, even when the value is unchanged.
            batteryPercentage.Value = value;
        }
    }

    /// <summary>
    /// Plain holder used when the service container supplies no IBatteryState.
    /// </summary>
    class DroidBatteryState : IBatteryState
    {
        public int Voltage { get; set; }
        public int Scale { get; set; }
        public int Level { get; set; }
        public BatteryKind Status { get; set; }
    }

    public class BatteryReceiver : BroadcastReceiver
    {
        protected readonly IBatteryState batteryState;
        public Action<IBatteryState> StatusChanged { get; set; }
        /// <summary>
        /// Starts at Unknown, so a first broadcast that reports Unknown raises no StatusChanged.
        /// </summary>
        private BatteryStatus lastStatus = BatteryStatus.Unknown;

        public BatteryReceiver()
        {
            if (!ServiceContainer.TryGetService(out batteryState))
                batteryState = new DroidBatteryState();
        }

        public void Register(Context context)
        {
            context.RegisterReceiver(this, new IntentFilter(Intent.ActionBatteryChanged));
        }

        public void Unregister(Context context)
        {
            context.UnregisterReceiver(this);
        }

        #region implemented abstract members of BroadcastReceiver

        public override void OnReceive(Context arg0, Intent intent)
        {
            // Missing extras keep the previous values instead of resetting them to zero.
            batteryState.Voltage = intent.GetIntExtra("voltage", batteryState.Voltage);
            batteryState.Scale = intent.GetIntExtra("scale", batteryState.Scale);
            batteryState.Level = intent.GetIntExtra("level", batteryState.Level);
            // A zero scale becomes 100, so later percentage arithmetic never divides by zero.
            batteryState.Scale = batteryState.Scale == 0 ? 100 : batteryState.Scale;
            var status = (BatteryStatus)intent.GetIntExtra("status", (int)BatteryStatus.Unknown);
            // Voltage, scale and level are already updated at this point, so the subclass still
            // sees fresh readings when only the notification is skipped.
            if (status == lastStatus)
                return;
            // A status outside these five cases leaves batteryState.Status unchanged, but still
            // updates lastStatus and still notifies.
            switch (status)
            {
                case BatteryStatus.Charging:
                    batteryState.Status = BatteryKind.Charging;
                    break;
                case BatteryStatus.Discharging:
                    batteryState.Status = BatteryKind.Discharging;
                    break;
                case BatteryStatus.NotCharging:
                    batteryState.Status = BatteryKind.NotCharging;
                    break;
                case BatteryStatus.Full:
                    batteryState.Status = BatteryKind.Full;
                    break;
                case BatteryStatus.Unknown:
                    batteryState.Status = BatteryKind.Unknown;
                    break;
            }
            lastStatus = status;

            StatusChanged?.Invoke(batteryState);
            Logger.Debug(this, "Battery Status: ", batteryState.Status);
        }

        #endregion
    }
}
