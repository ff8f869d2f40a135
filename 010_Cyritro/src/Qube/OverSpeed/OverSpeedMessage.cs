/*
 * Holds the over-speed settings carried by S.59 messages and stores them in the OverSpeed
 * configuration section. The constructor registers Parse for S.59 and a query reply for Q.S.59,
 * then replays any stored setting text through Parse so the object starts with the saved values.
 * Parse fills tempParams first and copies it into this object only while the message's Reason is
 * still NoError. After startup, a change in the formatted text is written back to configuration
 * and reported through OverSpeedSettingChanged.
 */
using System;
using Evteza;
using Evteza.IO;
using Evteza.Text.Smdp;

namespace Cyritro.Qube.OverSpeed
{
    public class OverSpeedMessage : OverSpeedParams
    {
        public Action OverSpeedSettingChanged { get; set; }
        /// <summary>
        /// Staging copy that Parse fills before Copy moves the values into this object.
        /// </summary>
        OverSpeedParams tempParams = new OverSpeedParams();
        const string S59Key = "S.59";

        private readonly IniSector ospdConfig;
        private string s59Text;
        /// <summary>
        /// True while Init replays stored text, so Parse neither writes that text back nor raises
        /// the change callback.
        /// </summary>
        private bool initializing;

        public OverSpeedMessage()
        {
            SmdpDispatcher.This.Add(S59Key, Parse);
            SmdpDispatcher.This.Add("Q.S.59", (t, s) => {
                SmdpBroker.SendQueryMessage(s, this);
            });
            ospdConfig = RuntimeEnvironment.This.Config["OverSpeed"];
            Init();
        }

        private void Init()
        {
            initializing = true;
            try {
                s59Text = ospdConfig.GetValue(S59Key, "");
                if (!string.IsNullOrEmpty(s59Text)) {
                    // Stored text has no leading message type, so "S," is prefixed to form a full
                    // message before parsing.
                    SmdpMessage smdp = SmdpMessage.Parse("S," + s59Text, true);
                    Parse(S59Key, smdp);
                }
            }
            finally {
                initializing = false;
            }
        }

        private void Parse(String msgType, SmdpMessage smdp)
        {
            try {
                tempParams.Enabled = smdp.GetBool(5, false);
                // Only an 11-field message carries thresholds and sampling values. A shorter one
                // changes only Enabled, and tempParams keeps its previous values.
                if (smdp.Count == 11) {
                    tempParams.SpeedStartThreshold = smdp.GetInt(6, 1);
                    tempParams.SpeedEndThreshold = smdp.GetInt(7, 1);
                    tempParams.SamplePeriod = smdp.GetInt(8, 1);
                    tempParams.NumOfSamples = smdp.GetInt(9, 1);
                    tempParams.MinJitterNum = smdp.GetInt(10, 1);
                }
            }
            catch (Exception) {
                // On a parse error this object's own Enabled is cleared directly, and the
                // InvalidParameter reason then blocks the copy below.
                Enabled = false;
                smdp.Reason = SmdpMessage.AckReason.InvalidParameter;
            }
            if (smdp.Reason == SmdpMessage.AckReason.NoError) {
                Copy(tempParams);
            }
            if (initializing) {
                return;
            }

            // Compares the formatted text, so a message that restates the current settings neither
            // saves nor fires the callback.
            if (!s59Text.Equals(ToString())) {
                s59Text = ToString();
                ospdConfig.SetValue(S59Key, s59Text);
                if (OverSpeedSettingChanged != null) OverSpeedSettingChanged();
            }
        }

        public override string ToString()
        {
            if (Enabled) {
                // When disabled only "59,0" is produced, so threshold values are not kept in
                // configuration while disabled.
                return string.Format("59,1,{0},{1},{2},{3},{4}", SpeedStartThreshold, SpeedEndThreshold, SamplePeriod, NumOfSamples, MinJitterNum);
            }
            return "59,0";
        }
    }
}
