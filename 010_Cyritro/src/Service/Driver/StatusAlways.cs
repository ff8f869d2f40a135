/*
 * Persists a single "status sent always" flag as setting-store record 39. The flag is read from
 * field 5 of an SMDP message and written back as "39,1" or "39,0".
 */
using Evteza.Text.Smdp;

namespace Cyritro.Service.Driver
{
    /// <summary>
    /// send status always.
    /// </summary>
    public class StatusAlways : StatePersist
    {
        DriverService driverService;

        /// send status always
        public bool StatusSentAlways
        {
            get
            {
                return statusSentAlways;
            }

            set
            {
                // Only a real change marks the object as modified.
                if (statusSentAlways == value)
                {
                    return;
                }
                statusSentAlways = value;
                Modified = true;
            }
        }

        /// send status always
        bool statusSentAlways;

        public StatusAlways(DriverService driverService)
        {
            this.driverService = driverService;
        }

        public override string ToString()
        {
            return string.Format("39,{0}", statusSentAlways?1:0);
        }

        public override void ParseMessage(string msgType, SmdpMessage smdp)
        {
            StatusSentAlways = smdp.GetBool(5, false);
        }
    }
}
