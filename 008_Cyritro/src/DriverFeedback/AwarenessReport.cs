namespace Cyritro.DriverFeedback
{
    using System.Collections.Generic;
    using System.Linq;

    using Evteza.Diagnostics;
    using Evteza.Xml;
 
    /// <summary>
    /// Cumulated Driver Feedback Awareness report. This is shown in Setup menu.<para />.
    /// It has 8 counters - Harsh Accelration/Brake/Left/Right, Upper/Lower.
    /// It has 2 resets - one is clear only when trip, one is clear when a new day starts.<para />.
    /// The day reset event should take place when a new day come after driving.
    /// </summary>
    internal class AwarenessReport
    {
        /// <summary>
        /// The owning awareness service.
        /// </summary>
        private AwarenessService awarenessService;

        /// <summary>
        /// The awareness counters, one per event subtype.
        /// </summary>
        private List<AwarenessItem> items = new List<AwarenessItem>();

        /// <summary>
        /// Initializes a new instance of the <see cref="AwarenessReport"/> class.
        /// </summary>
        /// <param name="awarenessService">The awareness service.</param>
        public AwarenessReport(AwarenessService awarenessService)
        {
            this.awarenessService = awarenessService;

            // Items are added in DfbEventSubtype value order, so the list index equals the
            // subtype's numeric value; UpdateFeedbackEvent and the saved "Values" string both rely
            // on this order.
            this.items.Add(new AwarenessItem(DfbEventSubtype.HarshAccelerationLower));
            this.items.Add(new AwarenessItem(DfbEventSubtype.HarshAccelerationUpper));
            this.items.Add(new AwarenessItem(DfbEventSubtype.HarshBrakeLower));
            this.items.Add(new AwarenessItem(DfbEventSubtype.HarshBrakekUpper));
            this.items.Add(new AwarenessItem(DfbEventSubtype.HarshLeftLower));
            this.items.Add(new AwarenessItem(DfbEventSubtype.HarshLeftUpper));
            this.items.Add(new AwarenessItem(DfbEventSubtype.HarshRightLower));
            this.items.Add(new AwarenessItem(DfbEventSubtype.HarshRightUpper));
        }

        /// <summary>
        /// The subscript operator.
        /// </summary>
        /// <param name="index">The zero-bsaed index number.</param>
        /// <returns>Returns the <see cref="items"/> and  <paramref name="index"/> corresponds.</returns>
        public AwarenessItem this[int index]
        {
            get
            {
                // The report always holds exactly eight items, so valid indexes are 0 to 7;
                // anything else throws before reaching the list.
                if (index < 0 || index > 7)
                {
                    throw new System.IndexOutOfRangeException("awareness report");
                }

                return this.items[index];
            }
        }

        /// <summary>
        /// Reset all counters of trip or day basis.
        /// </summary>
        /// <param name="dayReset">if set to <c>true</c>, it becomes a day reset, otherwise does a trip reset.</param>
        public void Reset(bool dayReset)
        {
            if (dayReset)
            {
                // A day reset clears only DayCount; trip counts are left as they are, so callers
                // wanting both must call Reset twice.
                this.items.ForEach(i => i.DayCount = 0);
            }
            else
            {
                this.items.ForEach(i => i.TripCount = 0);
            }

            // Every reset is persisted at once through a forced save.
            this.OnReportStateChanged();
        }

        /// <summary>
        /// Update an incoming driver feedback event with counters.
        /// </summary>
        /// <param name="dfbEvent">The driver feedback event.</param>
        public void UpdateFeedbackEvent(DfbEvent dfbEvent)
        {
            // The subtype value is used directly as the list index, which holds only while the
            // constructor's order matches the enum values.
            var item = this.items[(int)dfbEvent.Subtype];
            // Each event raises both the trip and the day count by one, then the report is saved
            // straight away.
            item.TripCount++;
            item.DayCount++;
            this.OnReportStateChanged();
        }

        /// <summary>
        /// Load an awareness report from a xml file.
        /// </summary>
        /// <param name="xml">The xml access being parsed already.</param>
        internal void Load(XmlParser xml)
        {
            string valuesStr = string.Empty;

            if (xml.Read("Values", ref valuesStr))
            {
                var values = valuesStr.Split(';');
                // Only a string with exactly eight fields is applied; any other count leaves all
                // items at their current values rather than loading part of them.
                if (values.Length == 8)
                {
                    for (int i = 0; i < 8; ++i)
                    {
                        this.items[i].Set(values[i]);
                    }
                }
            }
        }

        /// <summary>
        /// Save an awareness report into xml file.
        /// </summary>
        /// <param name="xml">The xml access being parsed already.</param>
        internal void Save(XmlParser xml)
        {
            string valuesStr = string.Empty;
            xml.StartElement("Report");
            this.items.ForEach(
                                    m =>
                                        {
                                            valuesStr += m.ToString();
                                            // A separator follows every item except the one with
                                            // Id 7, giving eight fields joined by seven
                                            // semicolons, the form Load expects.
                                            if (m.Id < 7)
                                            {
                                                valuesStr += ";";
                                            }
                                        });
            xml.Write("Values", valuesStr);
            xml.EndElement();
        }

        /// <summary>
        /// Saves the report state through the awareness service.
        /// </summary>
        private void OnReportStateChanged()
        {
            // A forced save writes the whole settings file, including the activation state, not
            // just the report.
            this.awarenessService.Save(true);
        }
    }
}
