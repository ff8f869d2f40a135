/*
 * Keeps SM.67 field settings in the "SM67" section of the runtime config through one instance,
 * This, created by the static constructor. On creation it registers Parse for "SM.67" and a reply
 * through SmdpBroker for "Q.SM.67". Parse reads type and value pairs from the message and writes
 * each changed value into the section under the DataType member's name, then raises
 * SM67StateChanged. The typed getters read those entries back as enums or label text. ToString
 * rebuilds a "67,type,value,..." line from what is stored. Values written by Parse are what the
 * getters and ToString later return.
 */
using Evteza.IO;
using Evteza.Text.Smdp;
using Evteza.Diagnostics;
using System;
using System.Text;

namespace Cyritro.Service.Salmon
{
    public class SM67Message
    {
        private const string TAG = "SM67Message";

        public static event EventHandler SM67StateChanged;

        public static readonly SM67Message This;

        private IniSector SM67Setting;
        /// <summary>
        /// Messages with fewer than this many fields are refused with DataMissingOrInvalid before
        /// any pair is read.
        /// </summary>
        private const int NUMBER_OF_FIELDS = 6;

        /// <summary>
        /// The static constructor runs once, before This is first used, so the handlers are
        /// registered only once.
        /// </summary>
        static SM67Message() => This = new SM67Message();

        private SM67Message()
        {
            SmdpDispatcher.This.Add("SM.67", Parse);
            SmdpDispatcher.This.Add("Q.SM.67", (t, s) => SmdpBroker.SendQueryMessage(s, this));
            SM67Setting = RuntimeEnvironment.This.Config["SM67"];
        }

        /// <summary>
        /// Raises the static event with this instance as sender.
        /// </summary>
        protected virtual void OnSateChanged()
        {
            SM67StateChanged?.Invoke(this, EventArgs.Empty);
        }

        public void Parse(string msgType, SmdpMessage smdp)
        {
            if (smdp.Count < NUMBER_OF_FIELDS)
            {
                smdp.Reason = SmdpMessage.AckReason.DataMissingOrInvalid;
            }
            else
            {
                try
                {
                    // Pairs start at field 5, and the loop runs while pos < Count - 1, so each
                    // type field needs a value field after it. With Count 9, pairs (5,6) and (7,8)
                    // are read. With Count 8, only (5,6) is read and field 7 is ignored.
                    int pos = 5;
                    while (pos < (smdp.Count - 1))
                    {
                        DataType dataType = (DataType) smdp.GetInt(pos);
                        // Label types carry free text; every other type carries an integer.
                        if ((dataType == DataType.LabelTrailer1) || (dataType == DataType.LabelTrailer2))
                        {
                            string value = smdp.Fields[pos + 1];
                            SetCustomValue(dataType, value);
                        }
                        else
                        {
                            int value = smdp.GetInt(pos + 1, 0);
                            SetCustomValue(dataType, value);
                        }
                        pos += 2;
                    }
                    // The event is raised only after every pair is stored. If an exception stops
                    // the loop, earlier pairs stay saved, no event is raised, and the ack reason
                    // is set.
                    OnSateChanged();
                }
                catch (Exception e)
                {
                    Logger.Error(TAG, e.ToString());
                    smdp.Reason = SmdpMessage.AckReason.DataMissingOrInvalid;
                }
            }
        }

        /// <summary>
        /// Enums that the integers stored for a DataType are cast to by the getters.
        /// </summary>
        public enum ManifestRoTypeFields
        {
            NONE = 0,
            READ_ONLY = 1,
            EDITABLE = 2
        }


        public enum NumLockTypeFields
        {
            NONE = 0,
            ALPHA = 1,
            NUMERIC = 2,
            NUMLOCK_VISIBLE_OFF = 3,
            NUMLOCK_VISIBLE_ON = 4
        }

        public enum ShowTypeFields
        {
            NONE = 0,
            HIDE = 1,
            SHOW = 2
        }
        /// <summary>
        /// Possible DataTypes from Manifolds SM.67 doc
        /// </summary>
        public enum DataType
        {
            NONE = 0,
            NumLockELDdriver = 1,
            NumLockELDpin = 2,
            ShowTrailer1 = 3,
            LabelTrailer1 = 4,
            NumlockTrailer1 = 5,
            ShowTrailer2 = 6,
            LabelTrailer2 = 7,
            NumlockTrailer2 = 8,
            ManifestRO = 9,
            CommondityRO = 10,
            ShipperRO = 11
        }

        /// <summary>
        /// Reads the stored value only for the three read-only types, using the member name as the
        /// key; for example, ManifestRO reads key "ManifestRO". Any other type returns NONE without
        /// looking at the config.
        /// </summary>
        public ManifestRoTypeFields GetManifestRoTypeValue(DataType dataType)
        {
            if(((dataType == DataType.ManifestRO) || (dataType == DataType.CommondityRO)) ||
                (dataType == DataType.ShipperRO))
            {
                string dataTypeString = Enum.GetName(typeof(DataType), dataType);
                return (ManifestRoTypeFields)SM67Setting.GetInt(dataTypeString);
            }
            else
            {
                return ManifestRoTypeFields.NONE;
            }
        }

        /// <summary>
        /// Reads the stored value for the four num-lock types only; any other type returns NONE.
        /// </summary>
        public NumLockTypeFields GetNumLockTypeValue(DataType dataType)
        {
            if (((dataType == DataType.NumLockELDdriver) || (dataType == DataType.NumLockELDpin)) ||
                ((dataType == DataType.NumlockTrailer1) || (dataType == DataType.NumlockTrailer2)))
            {
                string dataTypeString = Enum.GetName(typeof(DataType), dataType);
                return (NumLockTypeFields)SM67Setting.GetInt(dataTypeString);
            }
            else
            {
                return NumLockTypeFields.NONE;
            }
        }

        /// <summary>
        /// Reads the stored value for the two trailer show types only; any other type returns NONE.
        /// </summary>
        public ShowTypeFields GetShowTypeValue(DataType dataType)
        {
            if((dataType == DataType.ShowTrailer1) || (dataType == DataType.ShowTrailer2))
            {
                string dataTypeString = Enum.GetName(typeof(DataType), dataType);
                return (ShowTypeFields)SM67Setting.GetInt(dataTypeString);
            }
            else
            {
                return ShowTypeFields.NONE;
            }
        }

        /// <summary>
        /// Returns the stored label text for the two label types, and null for any other type.
        /// </summary>
        public string GetLabel(DataType dataType)
        {
            if((dataType == DataType.LabelTrailer1) || (dataType == DataType.LabelTrailer2))
            {
                string dataTypeString = Enum.GetName(typeof(DataType), dataType);
                return SM67Setting.GetValue(dataTypeString);
            }
            else
            {
                return null;
            }
        }

        private void SetCustomValue(DataType dataType, int value)
        {
            // Customer has already said it if not permited
            string dataTypeString = Enum.GetName(typeof(DataType), dataType);
            // The setting is written only when the new value differs from the stored one.
            if (SM67Setting.GetInt(dataTypeString) != value)
            {
                SM67Setting.SetInt(dataTypeString, value);
            }
        }

        private void SetCustomValue(DataType dataType, string value)
        {
            // Customer has already said it if not permited
            string dataTypeString = Enum.GetName(typeof(DataType), dataType);
            // A missing key compares as "", so an empty label is not written when nothing was
            // stored.
            if (!SM67Setting.GetValue(dataTypeString, "").Equals(value))
            {
                SM67Setting.SetValue(dataTypeString, value);
            }
        }

        /// <summary>
        /// Return @67 Data Type fields for config file. Uses previously saved SM67 Data.
        /// @67,Usage Type, Behavior Type(if applicable),Usage Type, Behavior Type(if applicable)...
        /// </summary>
        /// <returns>Return SM67 Data Type fields as comma separated string</returns>
        public override string ToString()
        {
            // Enum.GetValues lists the members in ascending value order, NONE included. Only types
            // with a stored key are written, each as ",type,value". For example, ShowTrailer1 = 2
            // and LabelTrailer1 = "ABC" give "67,3,2,4,ABC".
            StringBuilder sb = new StringBuilder();
            //iterator all enums for new values added in the future
            foreach (DataType dt in Enum.GetValues(typeof(DataType)))
            {
                string dataTypeString = Enum.GetName(typeof(DataType), dt);
                // May not have had the data type sent by Manifold
                if (SM67Setting.ContainsKey(dataTypeString))
                {
                    if ((dt == DataType.LabelTrailer1) || (dt == DataType.LabelTrailer2))
                    {
                        // LabelTrailer has the label as a field only
                        sb.Append("," + (int)dt + "," + SM67Setting.GetValue(dataTypeString, ""));
                    }
                    else
                    {
                        // The rest has a code number and the filed
                        sb.Append("," + (int)dt + "," + SM67Setting.GetInt(dataTypeString));
                    }
                }
            }
            return $"67{sb.ToString()}";
        }
    }
}
