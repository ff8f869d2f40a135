/*
 * SMDP message view that reads the app id, package id and package type from fields 4, 5 and 6. It
 * also carries a separate binary Payload that is not part of the text fields.
 */
using System;

namespace Evteza.Text.Smdp
{
        public class SmdpBinMessage : SmdpMessage
        {
                private int? packageType;
                private byte[] payload;

                public SmdpBinMessage()
                        : base("")
                {
                }

                public int AppId
                {
                        get
                        {
                                return this.GetInt(4);
                        }
                }

                public string PackageId
                {
                        get
                        {
                                return this[5];
                        }
                }

        /// <summary>
        /// Once a value is assigned through the setter, it takes precedence over field 6, and it
        /// cannot be cleared back to null.
        /// </summary>
        public int PackageType
                {
                        get
                        {
                                if (packageType != null)
                                {
                                        return (int) packageType;
                                }
                                return this.GetInt(6);
                        }
                        set
                        {
                                packageType = value;
                        }
                }

                public byte[] Payload
                {
                        get
                        {
                                return payload;
                        }
                        set
                        {
                                payload = value;
                        }
                }

                public override string ToString()
                {
                        // For messages whose field 4 is "110", everything after the seventh comma
                        // of Text is blanked. Split with a limit of 8 keeps the tail as one piece,
                        // so "a,b,c,d,e,f,g,x,y" becomes "a,b,c,d,e,f,g,". Text needs at least
                        // seven commas for index 7 to exist.
                        if (this[4] == "110")
                        {
                                var texts = Text.Split(new char[] { ',' }, 8);
                                texts[7] = "";
                                return String.Join(",", texts);
                        }
                        return base.ToString();
                }
        }
}
