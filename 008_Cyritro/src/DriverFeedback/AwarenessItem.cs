/*
 * Holds trip and day counters for one driver-feedback event subtype, and round-trips them as
 * "TripCount,DayCount" text: ToString writes the pair and Set reads it back.
 */
using System;

namespace Cyritro.DriverFeedback
{
    public class AwarenessItem
    {
        #region Information

        public int Id
        {
            get
            {
                // Id is the event's subtype cast to int, so two items built from the same subtype
                // share an Id.
                return (int)DfbEvent.Subtype;
            }
        }

        public DfbEvent DfbEvent
        {
            get;
            private set;
        }
        public int TripCount
        {
            get;
            set;
        }

        public int DayCount
        {
            get;
            set;
        }
        #endregion

        #region Construction
        public AwarenessItem(DfbEventSubtype subtype)
        {
            DfbEvent = new DfbEvent(subtype);
        }
        #endregion

        public override string ToString()
        {
            return string.Format("{0},{1}", TripCount, DayCount);
        }

        /// <summary>
        /// Expects at least two comma-separated integers; fewer parts throw
        /// IndexOutOfRangeException, non-integers make int.Parse throw, and extra parts are
        /// ignored.
        /// </summary>
        internal void Set(string parames)
        {
            string[] splitValues = parames.Split(',');

            this.TripCount = int.Parse(splitValues[0]);
            this.DayCount = int.Parse(splitValues[1]);
        }
    }
}
