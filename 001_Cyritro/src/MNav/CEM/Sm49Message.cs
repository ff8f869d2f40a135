/*
 * Holds the SM.49 event-code table for the CEM plugin. The constructor registers ParseMessage for
 * "SM.49" and a query handler for "Q.SM.49" with the shared dispatcher. ParseMessage rebuilds the
 * code-to-text map from an incoming message and sets Enabled. Unless the plugin is initialising,
 * it saves the raw message to config, and the Enabled setter raises ActivatedChanged. ToString
 * writes the table back out in the same field layout.
 */
using System;
using System.Collections.Generic;
using Evteza.Text;
using Evteza.Text.Smdp;

#pragma warning disable AndroidAsyncRule001
namespace Cyritro.MNav.CEM
{
    internal class Sm49Message : StatePersist
    {
        private const string SE6 = "SE.6";

        /// <summary>
        /// Event that is raised when the activation state changes.
        /// </summary>
        public EventHandler ActivatedChanged;

        /// <summary>
        /// Maps each event code to its text; it is cleared and refilled on every parse.
        /// </summary>
        private readonly Dictionary<int, string> eventMessages;
        private readonly CemPlugin cemService;
        private int count;
        private bool enabled;

        /// <summary>
        /// Initial values.
        /// </summary>
        public Sm49Message(CemPlugin cemService)
        {
            Query = QueryMessage;
            this.cemService = cemService;
            eventMessages = new Dictionary<int, string>();
            SmdpDispatcher.This.Add(("SM.49"), ParseMessage);
            SmdpDispatcher.This.Add("Q.SM.49", (t, s) => QueryMessage(s));
        }

        public override void ParseMessage(string msgType, SmdpMessage smdp)
        {
            try
            {
                count = smdp.GetInt(5);
                eventMessages.Clear();
                if (0 < count)
                {
                    // Each pair takes three fields: the key, the value, then one empty field
                    // skipped by the loop's own i++. For example, fields 6 and 7 form the first
                    // pair and fields 9 and 10 the second.
                    for (var i = 6; i < smdp.Count - 2; i++)
                    {
                        var key = smdp.GetInt(i++);
                        var value = smdp[i++];
                        // A repeated key makes Dictionary.Add throw, so the catch below marks the
                        // message as a parse error, keeping any pairs already added.
                        eventMessages.Add(key, value);
                    }
                }
                // A count of zero or less leaves the map empty and disables the table.
                Enabled = 0 < count;

                // Do not store the messages when initialising
                if (cemService.Initialising)
                    return;

                cemService.Config.SetValue("SM.49", smdp.ToString());
            }
            catch (Exception)
            {
                smdp.Reason = SmdpMessage.AckReason.ParseError;
            }
        }

        private void QueryMessage(SmdpMessage smdp)
        {
            SmdpBroker.SendQueryMessage(smdp, this);
        }

        public override string ToString()
        {
            // An empty table still writes the trailing empty fields so the field layout matches
            // the parsed form.
            if (count == 0)
                return $"49,0,,";

            var str = new System.Text.StringBuilder();
            str.Append($"49,{count}");
            foreach (var pair in eventMessages)
            {
                str.Append($",{pair.Key},{pair.Value},");
            }
            return str.ToString();
        }

        /// <summary>
        /// Check if an event is enable
        /// </summary>
        /// <param name="key">The event code</param>
        public bool ContainsKey(int key)
        {
            return eventMessages.ContainsKey(key);
        }

        /// <summary>
        /// Return the value for a specific event code.
        /// </summary>
        /// <param name="key">The event code</param>
        public string GetValue(int key)
        {
            return eventMessages.ContainsKey(key) ? eventMessages[key] : string.Empty;
        }

        public bool Enabled
        {
            get => enabled;

            set
            {
                // Only a real change is stored and notified.
                if (enabled == value)
                    return;
                enabled = value;

                // Do not notify when initialising
                if (cemService.Initialising) return;

                ActivatedChanged?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}
