/*
 * Infers the vehicle's ignition from GPS speed. Each accurate fix feeds a 10-sample speed average,
 * and a full average at or above the start speed turns ignition on. A periodic Run turns it off
 * once speed stays at or below the stop speed longer than the stop time. Thresholds load from the
 * "AutoIgnition" config section, can be changed through SMDP message S.93 and are written back on
 * change; Q.S.93 queries are answered with ToString. Both directions go through
 * ChangeIgnitionState, which writes the device's ignition flag.
 */
using System;
using Evteza.Text;
using Evteza.Text.Smdp;
using Cyritro.Locations;
using Evteza.Misc;
using Evteza;
using Evteza.IO;
using Evteza.Diagnostics;

namespace Cyritro.Qube
{
    public class AutoIgnition : IPlaceListener, AvailableRunner
    {
        private const string TAG = "AutoIgnition";
        
        /// <summary>
        /// Defaults used when config or an incoming message lacks a value: times in seconds, speeds
        /// in km/h.
        /// </summary>
        private const int LocationUpdatingIdleTime = 120;
        private const int IgnitionOffTime = 180;
        
        private const int IgnitionOffSpeed = 2;
        private const int IgnitionOnSpeed = 15;
        
        private int idleTimeThreshold = LocationUpdatingIdleTime;
        private int ignitionOffTimeThreshold = IgnitionOffTime;
        private int ignitionOffSpeedThreshold = IgnitionOffSpeed;
        
        private int ignitionOnSpeedThreshold = IgnitionOnSpeed;

        protected const string StartSpeed = "StartSpeed";
        protected const string StopSpeed = "StopSpeed";
        protected const string StopTime = "StopTime";
        protected const string IdleTime = "IdleTime";

        // 속도가 낮다고 ignition off를 하는 것이 아닌다...
        // 저속을 얼만큼 지속하는지를 확인.
        private long beginIgnitionOffTime;

        private readonly AverageFloat avgSpeed;
        private readonly QubeDevice qube;
        
        protected readonly IniSector sector;
        
        public int IdleTimeThreshold{
            get { return idleTimeThreshold; }
            set { 
                // Each threshold setter skips unchanged values, so config is written only on real
                // changes.
                if(idleTimeThreshold==value)
                    return;
            	idleTimeThreshold = value;
            	sector.SetInt(IdleTime,value);
            }
        }

        public int IgnitionOffTimeThreshold {
            get {
                return ignitionOffTimeThreshold;
            }
            set {
                if(ignitionOffTimeThreshold==value)
                    return;
            	ignitionOffTimeThreshold = value;
            	sector.SetInt(StopTime,value);
            }
        }

        public int IgnitionOffSpeedThreshold {
            get {
                return ignitionOffSpeedThreshold;
            }
            set {
                if(ignitionOffSpeedThreshold==value)
                    return;
            	ignitionOffSpeedThreshold = value;
            	sector.SetInt(StopSpeed,value);
            }
        }

        public int IgnitionOnSpeedThreshold {
            get {
                return ignitionOnSpeedThreshold;
            }
            set {
                if(ignitionOnSpeedThreshold==value)
                    return;
            	ignitionOnSpeedThreshold = value;
            	sector.SetInt(StartSpeed,value);
            }
        }

        public AverageFloat AvgSpeed
        {
            get { return this.avgSpeed; }
        }
        
        
        
        public AutoIgnition(QubeDevice qube)
		{
		    this.qube = qube;
			// Ten samples must arrive before the average counts as full and can switch ignition
			// on.
			this.avgSpeed = new AverageFloat (10);
			// Starting the low-speed timer at construction means a stopped vehicle needs the full
			// stop time before Run switches off.
			this.beginIgnitionOffTime = DateTimeHelper.GetTimeSecs (System.DateTime.UtcNow);
            
            this.sector = RuntimeEnvironment.This.Config [TAG];

            ignitionOnSpeedThreshold = sector.GetInt(StartSpeed,IgnitionOnSpeed);
            ignitionOffSpeedThreshold = sector.GetInt(StopSpeed,IgnitionOffSpeed);
            ignitionOffTimeThreshold = sector.GetInt(StopTime,IgnitionOffTime);
            idleTimeThreshold = sector.GetInt(IdleTime,LocationUpdatingIdleTime);


			SmdpDispatcher.This.Add ("S.93", Parse);
			SmdpDispatcher.This.Add("Q.S.93",(t,s)=>{
				// Replies are built from this object, so a query returns the threshold list
				// produced by ToString.
				SmdpBroker.SendQueryMessage(s,this);
			});
        }
        
        private void Parse(string msgType, SmdpMessage smdp)
		{
			try {
				// Only kind 2 configures ignition; other kinds return without setting an
				// acknowledgement reason.
				var kind=smdp.GetInt(5,0);
				if(kind!=2)
					return;
				
				// Thresholds change only when all four values are present (ten fields in total);
				// shorter messages are accepted without effect. An unreadable start speed falls
				// back to 10 here, not to the default of 15.
				if(smdp.Count==10){
					IgnitionOnSpeedThreshold=smdp.GetInt(6,10);
					IgnitionOffSpeedThreshold=smdp.GetInt(7,IgnitionOffSpeed);
					IgnitionOffTimeThreshold=smdp.GetInt(8,IgnitionOffTime);
					IdleTimeThreshold = smdp.GetInt(9,LocationUpdatingIdleTime);
				}
				
			} catch (Exception) {
				// Any failure while reading fields marks the acknowledgement as a parameter error;
				// setters already applied keep their new values.
				smdp.Reason=SmdpMessage.AckReason.ParmSptError;
			}
            
        }

        public override string ToString()
        {
            // Example with defaults: "93,2,15,2,180,120".
            return string.Format("93,2,{0},{1},{2},{3}", 
                    IgnitionOnSpeedThreshold,
                    IgnitionOffSpeedThreshold,
                    IgnitionOffTimeThreshold,
                    IdleTimeThreshold);
        }


        public virtual void OnPlaceChanged(Place place)
        {
            // 정확도 불량
            if (place.Accuracy > 34.0f)
            {
                return;
            }
            
            // Fixes with accuracy above 34 never reach the average. Accepted speeds are recorded
            // even while ignition is on, so the buffer stays current for Run and Available.
            avgSpeed.Add (place.Speed);

            // Switching on is considered only while the ignition is off.
            if (qube.IgnitionState)
                return;

            // 이길로 Ignition이 켜지게 됨...
            if (avgSpeed.IsFull && Place.ToKiloMeter(avgSpeed.Value) >= IgnitionOnSpeedThreshold)
            {
                // Example: with start speed 15, ten accepted fixes whose converted mean is 15 or
                // more turn ignition on; a mean of 14.9 does not.
                ChangeIgnitionState(true, "over ign speed");
            }
        }

        public void ChangeIgnitionState(bool state, string kind)
        {
            // A request for the current state neither logs nor writes the flag.
            if (qube.IgnitionState == state)
                return;
            
			Logger.Debug(TAG, "Ignition "+(state ? "On" : "Off") +" -- "+kind);

            qube.IgnitionState = state;
		}
        
        
        // Periodic Task에 의해 실행
        public void Run()
		{
			// The average is read even before the buffer fills; then only the samples received so
			// far count, and with none the value is 0.
			float speed = Place.ToKiloMeter(this.avgSpeed.Value);
            // 어떤 최소 조건을 만족해 시동이 먼저 꺼지지 않도록 함.
			if(speed > IgnitionOffSpeedThreshold){
				// Any moment above the stop speed restarts the low-speed stretch.
				beginIgnitionOffTime=DateTimeHelper.GetTimeSecs(System.DateTime.UtcNow);
                return;
			}

            // Speeds above the off threshold reset the timer; lower speeds switch off once it expires.
            // E.g. at 1 km/h for more than 180 s, ignition goes off.
            if (speed <= IgnitionOffSpeedThreshold && DateTimeHelper.GetTimeSecs(System.DateTime.UtcNow) - beginIgnitionOffTime > IgnitionOffTimeThreshold) {
				// The reason text uses integer minutes: 180 s gives "3 mins" and 150 s gives "2
				// mins". Once off, later runs still reach this call, but ChangeIgnitionState
				// returns early.
				ChangeIgnitionState(false, $"{IgnitionOffTimeThreshold/60} mins the speed was less than {IgnitionOffSpeedThreshold} km/h");
			}
		}

        public bool Available
        {
            get
            {
                // True only while ignition is on and ten samples have been collected.
                return qube.IgnitionState && avgSpeed.IsFull;
            }
        }
        
        public void OnIgnition(bool state)
        {
            // Each ignition change restarts the low-speed timer, so the stop time is measured from
            // the switch, not from an earlier slow stretch.
            beginIgnitionOffTime = DateTimeHelper.GetTimeSecs(DateTime.UtcNow);
        }
    }
}
