namespace Cyritro.DriverFeedback
{
    using Cyritro.DriverFeedback.Smdp;
    using Evteza;
    using Evteza.Diagnostics;
    using Evteza.Text.Smdp;
    using Evteza.Xml;

    /// <summary>
    /// Driver Feedback awareness service in which control the whole things - SM.47, SE.7 messaging parsing, session management, test mode and UI view.
    /// </summary>
    public class AwarenessService : IService, IAwarenessService
    {
        /// <summary>
        /// Driver feedback scheme Channel - SE.7.
        /// </summary>
        private const string SchemeChannel = "7";

        /// <summary>
        /// Event id for Driver Feedback Event - SE.7,3.
        /// </summary>
        private const int FeedbackEvent = 3;

        /// <summary>
        /// Event id for Nil - SE.7,0.
        /// </summary>
        private const int Nil = 0;

        private bool initializing;

        bool testAllDataReset;

        INotify iPluginNotify;

        FeedbackSubscriptionMessage feedbackMessage;
        readonly ActivateMessage activateMessage;

        System.DateTime ignitionOnTime;

        bool modified;

        /// <summary>
        /// Initializes a new instance of the <see cref="AwarenessService"/> class.
        /// </summary>
        /// <param name="iPluginNotify">The interface instance notifying 2nd level screen view.</param>
        public AwarenessService(INotify iPluginNotify)
            : this()
        {
            this.iPluginNotify = iPluginNotify;
            // Ignition-on starts a new trip, and on the first ignition of a new day also clears
            // the day counts.
            StateService.This.Find<BoolState>("ignition").StateChanged += this.This_IgnitionStateChanged;
            // Taken as "now" until Load replaces it with the stored ignition time, so a day change
            // is judged against the last saved ignition.
            this.ignitionOnTime = System.DateTime.Now;

            this.activateMessage = new ActivateMessage();
            this.activateMessage.Init();
            this.activateMessage.StateChanged += ActivateMessage_StateChanged;

            this.feedbackMessage = new FeedbackSubscriptionMessage();
            this.feedbackMessage.DfbEventOccured = this.FeedbackMessage_DfbEventOccured;

            // Created last because Load and the event handlers use it; events arriving before this
            // point would find it null.
            this.AwarenessReport = new AwarenessReport(this);
        }

        /// <summary>
        /// Prevents a default instance of the <see cref="AwarenessService"/> class from being created.
        /// </summary>
        private AwarenessService()
        {
        }

        public void Start()
        {
            // Settings are loaded before subscribing, so the subscription reflects the stored
            // activation state.
            this.Load();
            this.SendEventSubscribe(this.activateMessage.Activated);
        }

        /// <summary>
        /// Handles the feedback event polized by the driving unit.
        /// </summary>
        /// <param name="dfbEvent">The driver feedback event.</param>
        void FeedbackMessage_DfbEventOccured(DfbEvent dfbEvent)
        {
            this.DfbEvent = dfbEvent;
            this.AwarenessReport.UpdateFeedbackEvent(dfbEvent);
            // The popup reads DfbEvent and PopupKind from this service, so both must be set before
            // Notify is called.
            this.Notify(PopupKind.Alert);
        }

        /// <summary>
        /// Gets the activate message.
        /// </summary>
        /// <value>The activate message.</value>
        public ActivateMessage ActivateMessage
        {
            get
            {
                return this.activateMessage;
            }
        }

        /// <summary>
        /// Gets the awareness report parsed and loaded already.
        /// </summary>
        internal AwarenessReport AwarenessReport { get; private set; }

        /// <summary>
        /// Activates the message_ state changed event.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void ActivateMessage_StateChanged(object sender, System.EventArgs e)
        {
            ServiceContainer.GetService<IPopupService>().Popup<BoolState>(DfbsConst.ActivityState, new BoolState(this.activateMessage.Activated));
            // The event subscription follows the activation switch: event id 3 when on, 0 when
            // off.
            this.SendEventSubscribe(this.activateMessage.Activated);

            // During Load the state change comes from the file itself, so saving it back is
            // skipped.
            if (this.initializing == false)
            {
                this.Save(false);
            }
        }

        /// <summary>
        /// Ignitions the state change event.
        /// </summary>
        /// <param name="state">if set to <c>true</c> [state].</param>
        private void This_IgnitionStateChanged(bool state)
        {
            if (state)
            {
                Logger.Debug(this, "Reset the driver feedback trip report");
                // The trip reset runs on every ignition-on; the day reset below is extra.
                this.AwarenessReport.Reset(false);

                // Only the day of the year is compared, so an ignition exactly one year later on
                // the same day keeps the day counts.
                if (System.DateTime.Now.DayOfYear != this.ignitionOnTime.DayOfYear || this.testAllDataReset)
                {
                    Logger.Debug(this, string.Format("Reset the driver feedback day trip report {0}", System.DateTime.Now.ToLongTimeString()));
                    this.AwarenessReport.Reset(true);
                    // The test flag makes the day reset happen once and is then cleared.
                    this.testAllDataReset = false;
                }

                // Updated after the comparison so the next ignition is checked against this one.
                this.ignitionOnTime = System.DateTime.Now;
                this.Save(true);
                this.Notify(PopupKind.Reset);
            }
        }

        /// <summary>
        /// Notifies for driver feedback alert or reset popup.
        /// </summary>
        /// <param name="popKind">The popup kind.</param>
        public void Notify(PopupKind popKind)
        {
            this.PopupKind = popKind;
            this.iPluginNotify.Notify();
        }

        internal void SendEventSubscribe(bool start)
        {
            var qubeMessage = SmdpBroker.ToQube("ES");
            // Sends "7,3" to subscribe to feedback events or "7,0" to unsubscribe.
            qubeMessage.Format("{0},{1}", AwarenessService.SchemeChannel, start ? AwarenessService.FeedbackEvent : AwarenessService.Nil);
            qubeMessage.Send();
        }

        /// <summary>
        /// Gets the file name of the file having location and extension.
        /// </summary>
        private string FileName
        {
            get
            {
                return RuntimeEnvironment.This.GetConfigFilePath("dfb.xml");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the driver feedback awareness service is modified.
        /// </summary>
        public bool Modified
        {
            get
            {
                // A change to the activation message alone also counts as modified, so Save writes
                // it without a forced flag.
                return this.modified || this.activateMessage.Modified;
            }

            set
            {
                this.modified = value;
            }
        }


        /// <summary>
        /// Loads the settings for driver feedback awareness service which has SM.47 messaging state and awareness report.
        /// </summary>
        private void Load()
        {
            var xml = new XmlParser(this.FileName);
            // With no readable file the service keeps its defaults: not activated and zero counts.
            if (xml.Begin() == false)
            {
                return;
            }

            this.initializing = true;
            try
            {
                bool activate = false;

                if (xml.NextElement() && xml.Name == "DriverFeedback")
                {
                    while (xml.NextElement())
                    {
                        switch (xml.Name)
                        {
                            case ("SM47"):
                                if (xml.Read("Enable", ref activate))
                                {
                                    this.activateMessage.Activated = activate;
                                }
                                else
                                {
                                    // A missing Enable value turns activation off rather than
                                    // keeping the current state.
                                    this.activateMessage.Activated = false;
                                }

                                string tempTime = string.Empty;
                                if (xml.Read("IgnStartTime", ref tempTime))
                                {
                                    this.ignitionOnTime = Evteza.DateTimeHelper.ParseIsoTime(tempTime, false);
                                }

                                break;
                            case ("Report"):
                                this.AwarenessReport.Load(xml);
                                break;
                        }
                    }
                }
            }
            catch (System.Exception e)
            {
                Logger.Error(this, e);
            }
            finally
            {
                xml.End();
                // Setting Activated while loading marked the message modified; clearing it here
                // keeps the file from being rewritten with what was just read.
                this.Modified = this.ActivateMessage.Modified = false;
                this.initializing = false;
            }
        }

        /// <summary>
        /// Saves the settings into local drive.
        /// </summary>
        /// <param name="must">if set to <c>true</c> [must].</param>
        internal void Save(bool must = false)
        {
            // A forced save sets the flag, so the early return below is skipped even when nothing
            // changed.
            this.Modified |= must;
            Logger.Debug(this, "Enter Save DriverFeedback States: " + this.Modified.ToString());

            if (this.Modified == false)
            {
                return;
            }

            Logger.Debug(this, "Save DriverFeedback States");
            try
            {
                var xml = new XmlParser(this.FileName, XmlDataDirect.Out);
                if (xml.Begin())
                {
                    xml.StartElement("DriverFeedback");
                    xml.StartElement("SM47");
                    xml.Write("Enable", this.activateMessage.Activated);
                    xml.Write("IgnStartTime", DateTimeHelper.GetIsoTimeString(this.ignitionOnTime));
                    xml.EndElement();
                    this.AwarenessReport.Save(xml);
                    xml.EndElement();
                    xml.End();
                }
            }
            catch (System.Exception)
            {
            }
            finally
            {
                // The flags are cleared even when writing failed, so a failed save is not retried
                // until the next change.
                this.Modified = this.ActivateMessage.Modified = false;
            }
        }

        /// <summary>
        /// The subscript operator to {@link AwarenessItem} set.
        /// </summary>
        /// <param name="index">Index numer between zero and seven.</param>
        /// <returns>This returns the matched AwarenessItem to <paramref name="index"/>.</returns>
        public AwarenessItem this[int index]
        {
            get
            {
                return this.AwarenessReport[index];
            }
        }

        /// <summary>
        /// Gets or sets the driver feedback event triggered.
        /// </summary>
        public DfbEvent DfbEvent { get; set; }

        /// <summary>
        /// Gets the pop up kind - alert or reset.
        /// </summary>
        public PopupKind PopupKind { get; private set; }

        /// <summary>
        /// Gets the name of the driving awareness service.
        /// </summary>
        public string Name
        {
            get
            {
                return "AwarenessService";
            }
        }

        /// <summary>
        /// Stops the driving awareness service.
        /// </summary>
        public void Stop()
        {
            // Saves only if something changed since the last write.
            this.Save();
        }

        /// <summary>
        /// Gets the service starting order.
        /// </summary>
        public int Order
        {
            get
            {
                return 0;
            }
        }
    }
}
