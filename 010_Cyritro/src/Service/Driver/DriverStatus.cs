/*
 * Describes one driver status (id, active flag and descriptor) and a keeper that points to a
 * status by id for one role: default, logon, logoff or current. A status's selection flags compare
 * its id with the keepers held by its StatusService. A keeper resolves its id to a status through
 * the DriverStatusMessage it was built with, and uses CONST_ID to mean disabled.
 */
using Evteza.Text;

namespace Cyritro.Service.Driver
{
    /// driver status.
    public class DriverStatus
    {
        public readonly int id;

        public readonly bool active;

        public readonly string descriptor;

        public DriverStatus(string descriptor, int id, bool active) : base()
        {
            this.descriptor = descriptor;
            this.id = id;
            this.active = active;
        }

        public override string ToString()
        {
            // The output starts with a comma and writes active as 1 or 0. For example, descriptor
            // "Free", id 3 and active true give ",Free,3,1", after the descriptor is escaped.
            return string.Format(",{0},{1},{2}", MessageHelper.Escape(descriptor), id, active ? 1 : 0);
        }

        public bool IsSelected
        {
            get
            {
                // This and the next two properties read StatusService, so it has to be assigned
                // before they are used.
                return StatusService.CurrentStatus.id == id;
            }
        }

        public bool IsLoginStatus
        {
            get
            {
                return StatusService.DefaultLogon.id == id;
            }
        }

        public bool IsLogoutStatus
        {
            get
            {
                return StatusService.DefaultLogoff.id == id;
            }
        }

        public StatusService StatusService
        {
            get; internal set;
        }

        public object Tag { get; set; }
    }

    /// <see cref="DriverStatus"/>
    public class DriverStatusKeeper
    {
        /// "Disabled"
        public const int CONST_ID = -2000000;

        /// DefaultStatus(default)
        public const int DEFAULT = 0;

        /// DefaultStatus(login)
        public const int LOGON = 1;

        /// DefaultStatus(logoff)
        public const int LOGOFF = 2;

        /// DefaultStatus(current)
        public const int CURRENT = 3;

        public int tag;

        public int id;

        internal DriverStatusMessage driverStatus;

        internal DriverStatusKeeper(DriverStatusMessage driverStatus, int tag)
        {
            this.driverStatus = driverStatus;
            this.tag = tag;
            // A new keeper starts disabled until SetId accepts a known id.
            this.id = CONST_ID;
        }

        internal bool SetId(int id0)
        {
            // The same id returns false and does nothing else.
            if (this.id == id0)
            {
                return false;
            }
            // An id unknown to driverStatus leaves the id unchanged, yet the method still returns
            // true. For the current-status keeper it still calls ChangeCurrentStatus. For example,
            // with id 5, SetId(9) where 9 is unknown keeps 5 and returns true.
            if (driverStatus.ContainsKey(id0))
            {
                this.id = id0;
            }
            if (tag == CURRENT && Enabled)
            {
                driverStatus.ChangeCurrentStatus();
            }
            return true;
        }

        internal void Clone(DriverStatusKeeper status)
        {
            this.id = status.id;
            this.tag = status.tag;
            this.driverStatus = status.driverStatus;
        }

        /// Is not CONST_ID(Disabled)
        public bool Enabled
        {
            get
            {
                return this.id != CONST_ID;
            }
        }

        public bool IsDiffStatus(int id0)
        {
            return this.id != id0;
        }

        public DriverStatus Status
        {
            get
            {
                // A disabled keeper returns null, and so does any exception during the lookup.
                try
                {
                    if (Enabled)
                    {
                        return driverStatus.items[id];
                    }
                }
                catch
                {
                }
                return null;
            }
        }

        public override string ToString()
        {
            // Formats "tag,id,descriptor". For example, a disabled logoff keeper gives
            // "2,-2000000,Disabled".
            string str = (Enabled) ? driverStatus.items[this.id].descriptor : "Disabled";
            return string.Format("{0},{1},{2}", this.tag, this.id, str);
        }
    }
}
