/*
 * Carries one LatLong as an event payload; Location is fixed at construction.
 */
namespace Evteza.Maps
{
    using System;

    public class LatLongEventArgs : EventArgs
    {
        public LatLongEventArgs(LatLong location)
        {
            Location = location;
        }

        public LatLong Location
        {
            get; private set;
        }
    }
}
