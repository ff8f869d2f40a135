/*
 * Holds the display state of one task subject. The id, name and equipment are taken from a
 * TaskSmdp and never change. The confirmation flag, state, reason and planned value can be set
 * later or copied from another Payload. StateOrReasonText decides which of these texts to show.
 */
using System.Runtime.CompilerServices;

namespace Cyritro.Service.RPM
{
    public class Payload
    {
        private readonly long id;
        private readonly string name;
        private readonly string equipment;
        private bool confirmed;
        private string stateText;
        private string reasonText;
        private string plannedValueText;

        public Payload(TaskSmdp taskSmdp)
        {
            id = taskSmdp.SubjectId;
            name = taskSmdp.SubjectDescription;
            // Null or empty TaskAttributes become an empty string, so Equipment is never null.
            equipment = string.IsNullOrEmpty(taskSmdp.TaskAttributes) ? string.Empty : taskSmdp.TaskAttributes;
            // reasonText starts empty while stateText starts null; StateOrReasonText can therefore
            // return null for a confirmed payload that never had a state set.
            reasonText = string.Empty;
            plannedValueText = taskSmdp.PlannedValue;
        }

        /// <summary>
        /// Sync state/reason, etc
        /// </summary>
        public void Update(Payload originalPayload)
        {
            // Copies only the mutable fields; this instance keeps its own id, name and equipment.
            confirmed = originalPayload.Confirmed;
            stateText = originalPayload.StateText;
            reasonText = originalPayload.ReasonText;
            plannedValueText = originalPayload.PlannedValueText;
        }

        public void SetStateReason(string stateText, string reasonText)
        {
            this.stateText = stateText;
            this.reasonText = reasonText;
        }

        public long Id => id;

        public string Name => name;

        public string Equipment => equipment;

        public bool Confirmed { get { return confirmed; } set { confirmed = value; } }

        public string StateText => stateText;

        public string ReasonText => reasonText;

        public string StateOrReasonText
        {
            get {
                // An unconfirmed payload shows nothing. A confirmed one shows the reason if it has
                // one, else the state: for example, state "Done" with reason "" gives "Done", and
                // with reason "Late" gives "Late".
                if (confirmed)
                {
                    if (string.IsNullOrEmpty(reasonText))
                    {
                        return stateText;
                    }
                    else
                    {
                        return reasonText;
                    }
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        public string PlannedValueText => plannedValueText;
    }
}
