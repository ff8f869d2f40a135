/*
 * Tracks battery state for the device and turns transitions into device events. The charging
 * status is persisted in the device config, and each change sends an event. A low level while
 * discharging sends a one-time warning. Status is restored from config at construction without
 * sending an event, so only later changes are reported. Voltage should be updated before Status or
 * Level, since their events carry the current voltage.
 */
using Evteza.IO;

namespace Cyritro.Qube
{
    public class BatteryInfo:IBatteryState
    {
        protected int voltage;
        BatteryKind status;
        int plugged;
        int scale;
        bool lowPercentage;
        int level;
        int temp;
        string tech;
        int health;
        
        QubeDevice qubeDevice;
        
				const string KEY_CHARGING = "charging";
				readonly IniSector config;
        
		public virtual BatteryKind Status {
			get {
				return this.status;
			}
			set {
				// Setting the same status again sends nothing; statuses other than the three below
				// are persisted without an event.
				if (this.status == value)
					return;
				this.status = value;
				// Persisted as its integer value so the constructor can restore it.
				this.config.SetInt (KEY_CHARGING, (int)value);
				switch (this.Status) {
				case BatteryKind.Discharging:
					this.qubeDevice.EventService.Send ('p');
					break;
				case BatteryKind.Full:
					this.qubeDevice.EventService.Send ('j', "1", voltage.ToString());
					break;
				case BatteryKind.Charging:
					this.qubeDevice.EventService.Send ('j', "0", voltage.ToString());
					// Charging re-arms the low-level warning.
					this.lowPercentage = false;
					break;
				}
			}
		}

        protected int Plugged
        {
            get { return this.plugged; }
            set { this.plugged = value; }
        }
        
        public int Scale
        {
            get { return this.scale; }
            set { this.scale = value; }
        }

        public int Level
        {
            get { return this.level; }
            set { 
                this.level = value;
                // Example: while discharging, Level 9 sends "5" once, and Level 8 afterwards sends
                // nothing until a Charging status clears the flag. A level of 10 or more never
                // triggers it, and no level does while the status is anything other than
                // Discharging.
                if (this.level < 10 && !lowPercentage && Status == BatteryKind.Discharging)
                {
                    lowPercentage = true;
                    this.qubeDevice.EventService.Send ('j', "5", voltage.ToString());
                }
            }
        }
        
        protected int Temp
        {
            get { return this.temp; }
            set { this.temp = value; }
        }

        protected string Tech
        {
            get { return this.tech; }
            set { this.tech = value; }
        }

       public BatteryInfo(QubeDevice qubeDevice)
        {
            this.qubeDevice = qubeDevice;
					this.config = qubeDevice.config;
					// The stored integer, or 0 when the key is missing, is cast straight to
					// BatteryKind.
					int statusValue=this.config.GetInt(KEY_CHARGING, 0);
					// Assigned to the field, bypassing the setter, so restoring neither rewrites
					// config nor sends events.
					this.status = (BatteryKind)statusValue;
        }
        
        protected int Health
        {
            get { return this.health; }
            set { this.health = value; }
        }
        
        public int Voltage
        {
            get
            {
                return voltage;
            }
            set{
                voltage=value;
            }
        }
    }
}
