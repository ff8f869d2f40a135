/*
 * Keeps one setting, the update-app notification option, in step with "SM.55" messages. The
 * constructor registers ParseMessage for "SM.55" with the dispatcher, and registers "Q.SM.55"
 * queries to go to the broker with this object. ParseMessage writes field 5 into a private data
 * object. It detects a change by comparing ToString text before and after, then raises
 * ConfigChanged and saves the raw message to the plugin config. Any exception restores a clone
 * taken beforehand.
 */
namespace Cyritro.Presentation.UpdateApp
{
    using System;
    using Evteza.Text.Smdp;

    public class SM55Message : StatePersist
    {
        SM55Data smdpData;
        readonly UpdatePlugin plugin;

        public EventHandler ConfigChanged;

        public SM55Message(UpdatePlugin plugin)
        {
            smdpData = new SM55Data();
            this.plugin = plugin;
            SmdpDispatcher.This.Add("SM.55", new Action<string, SmdpMessage>(ParseMessage));
            SmdpDispatcher.This.Add(string.Format("Q.{0}", "SM.55"), (t, s) => QueryMessage(s));
        }

        public override void ParseMessage(string msgType, SmdpMessage smdp)
        {
            // Messages with fewer than five fields are marked Incorrect and leave the stored
            // option untouched.
            if (smdp.Count < 5)
            {
                smdp.Reason = SmdpMessage.AckReason.Incorrect;
                return;
            }

            // Snapshot taken so that a failed cast or read puts the previous option back in the
            // catch below.
            var backup = smdpData.Clone();
            try
            {
                var oldValue = ToString();
                // Field 5 is cast straight to the enum: a value of 2 becomes option 2, and
                // ToString then returns "55,2".
                smdpData.notificationOption = (UpdateAppNotificationOptions)smdp.GetInt(5, 3);
                if (!oldValue.Equals(ToString()))
                {
                    Modified = true;
                    if (ConfigChanged != null)
                        ConfigChanged(this, new EventArgs());
                    // While the plugin is initialising, the change is flagged and announced but
                    // not written back to the plugin config.
                    if (plugin.Initialising) return;
                    plugin.Config.SetValue("SM.55", smdp.ToString());
                }
            }
            catch (Exception)
            {
                smdpData = backup;
                smdp.Reason = SmdpMessage.AckReason.Incorrect;
                return;
            }
        }

        public UpdateAppNotificationOptions NotificationOption { get { return smdpData.notificationOption; } }

        void QueryMessage(SmdpMessage smdp)
        {
            SmdpBroker.SendQueryMessage(smdp, this);
        }

        public override string ToString()
        {
            return smdpData.ToString();
        }

        class SM55Data
        {
            internal UpdateAppNotificationOptions notificationOption { get; set; }

            internal SM55Data()
            {
                notificationOption = UpdateAppNotificationOptions.AutoOnResume;
            }

            internal SM55Data(SM55Data data)
            {
                notificationOption = data.notificationOption;
            }

            public SM55Data Clone()
            {
                return new SM55Data(this);
            }

            public override string ToString()
            {
                // ParseMessage compares this text to detect changes, so it must include every
                // stored field.
                return string.Format("55,{0}", (int)notificationOption);
            }
        }
    }
}
