/*
 * A speed source that is never available and always returns -1.
 */
using Evteza;

namespace Cyritro.VIM
{
    public class DcuSpeedProvider : SpeedSource
    {
        public override bool Available
        {
            get { return false; }
        }

        public override int GetSpeed()
        {
            return -1;
        }
    }
}
