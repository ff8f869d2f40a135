/*
 * Holds a driver's list of named statuses keyed by id, plus four status keepers: default, logon,
 * logoff and current. Parse fills both from an SMDP message and records a rejection reason on the
 * message when it fails. ToString writes the same layout back out. Clone copies another instance's
 * statuses and keepers. InitDriverSchemeOriginatingIdList fills a scheme's originating list from
 * the held ids.
 */
using System;
using System.Linq;
using System.Text;
using System.Collections.Generic;

using Evteza.Text.Smdp;

namespace Cyritro.Service.Driver
{
    public class DriverStatusMessage : StatePersist {
        internal Dictionary<int, DriverStatus> items = new Dictionary<int, DriverStatus> ();

        /// <summary>
        /// Slots 0 to 2 are the default, logon and logoff keepers that Parse fills from the
        /// message. Slot 3 is the current status, which Parse never sets.
        /// </summary>
        DriverStatusKeeper[] statusKeepers = new DriverStatusKeeper[4];

        public DriverStatusMessage ()
        {
            for (int i = 0; i < 4; i++) {
                statusKeepers [i] = new DriverStatusKeeper (this, i);
            }
        }

        /// <summary>
        /// Reports enabled whenever at least one status is held.
        /// </summary>
        public bool Enabled{ get { return Count > 0; } }
        public int Count{ get { return items.Count; } }

        public void Clear ()
        {
            items.Clear ();
        }

        public bool ContainsKey (int id)
        {
            return items.ContainsKey (id);
        }

        public virtual void AutoChangeDriverStatus (int id, int scheme)
        {
        }

        public virtual void ChangeCurrentStatus ()
        {
        }

        public DriverStatusKeeper DefaultStatus{ get { return statusKeepers [0]; } }

        public DriverStatusKeeper DefaultLogon{ get { return statusKeepers [1]; } }

        public DriverStatusKeeper DefaultLogoff{ get { return statusKeepers [2]; } }

        public DriverStatusKeeper CurrentStatus{ get { return statusKeepers [3]; } }

        public DriverStatusKeeper GetDefaultStatus (int index)
        {
            return statusKeepers [index];
        }

        public override void ParseMessage (string msgType, SmdpMessage data)
        {
        }

        /// <summary>
        /// Layout: field 5 holds the count, each status takes three fields from field 6, and three
        /// keeper ids end the message. For two statuses that is 2*3+9 = 15 fields, with keeper ids
        /// at 12 to 14. A count of zero clears the statuses but leaves the keepers unchanged. On
        /// failure, statuses and keepers already set stay as partly filled.
        /// </summary>
        internal bool Parse (SmdpMessage smdp)
        {
            int statusCount = 0;
            if (smdp.Count > 5) {
                statusCount = int.Parse (smdp [5]);
            }

            if (0 == statusCount) {
                items.Clear ();
                return true;
            }

            if (statusCount * 3 + 9 != smdp.Count) {
                smdp.Reason = SmdpMessage.AckReason.BAD_SIZE;
                return false;
            }
                
            int index = 6;
            items.Clear ();

            for (int i = 0; i < statusCount; i++) {            
                string statusName = smdp [index];
                int statusId = smdp.GetInt (index + 1);
                bool autoCopmlete = smdp.GetBool (index + 2);

                // Duplicate ids and empty names reject the whole message.
                if (items.ContainsKey (statusId) || statusName.Length == 0) {
                    smdp.Reason = SmdpMessage.AckReason.INVALID_DATA;
                    return false; 
                }
                items.Add (statusId, new DriverStatus (statusName, statusId, autoCopmlete));
                index += 3;
            }

            for (int i = 0; i < 3; i++) {
                // A missing field reads as -2000000, the disabled id; any other value must match a
                // parsed status id.
                int index1 = smdp.GetInt (index++, -2000000);
                statusKeepers [i].SetId (index1);

                if (index1 != DriverStatusKeeper.CONST_ID && !items.ContainsKey (index1)) {
                    smdp.Reason = SmdpMessage.AckReason.INVALID_DATA;
                    return false;
                } 

                // Only the logon keeper must be enabled; the default and logoff keepers may be
                // disabled.
                if (false == statusKeepers [i].Enabled) {
                    switch (i) {
                    case 0:
                        break;
                    case 2:
                        break;
                    case 1:
                        smdp.Reason = SmdpMessage.AckReason.INVALID_DATA;
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Copies every status id except the scheme's destination, in dictionary enumeration order.
        /// The count is stored as a byte.
        /// </summary>
        internal void InitDriverSchemeOriginatingIdList (SchemeItem scheme)
        {
            byte count = 0;
            items.Values.ToList ().ForEach (status => {
                if (status.id != scheme.destinationStatusId) {
                    scheme.OriginatingStatusIdList [count++] = status.id;
                }
            });
            scheme.count = count;
        }

        /// <summary>
        /// Replaces this instance's statuses and all four keepers, including the current one, with
        /// those of newStatus, then flags the state as modified.
        /// </summary>
        public virtual void Clone (DriverStatusMessage newStatus)
        {
            Clear ();
            newStatus.items.Values.ToList ().ForEach (ds => {
                items [ds.id] = ds;
            });

            for (int i = 0; i < 4; i++) {
                statusKeepers [i].Clone (newStatus.statusKeepers [i]);
            }
            Modified = true;
        }

        /// <summary>
        /// Gives the id's position in key enumeration order, or -1 if the id is absent.
        /// </summary>
        public int GetStatusPosition (int id)
        {
            return items.Keys.ToList ().FindIndex (k => {
                return k == id;
            });
        }

        public override string ToString ()
        {
            StringBuilder msg = new StringBuilder ();

            // With no statuses the output is only "9,0", and no keeper fields follow.
            msg.Append (string.Format ("9,{0}", Count));
            if (Count > 0) {
                items.Values.ToList ().ForEach (s => {
                    msg.Append (s.ToString ());
                });

                for (int i = 0; i < 3; i++) {
                    msg.Append (",");
                    // A disabled keeper leaves an empty field between its commas, so there are
                    // always three keeper fields.
                    if (statusKeepers [i].Enabled) {
                        msg.Append (statusKeepers [i].id);
                    }
                }
            }

            return msg.ToString ();
        }

        public enum Reason
        {
            Test,
            Driver,
            AutoLogoff,
            BaseLogoff,
            /// <summary>
            /// The first four values take 0 to 3, and AvlEvent is fixed at 8.
            /// </summary>
            AvlEvent = 8
        }
    }
}
