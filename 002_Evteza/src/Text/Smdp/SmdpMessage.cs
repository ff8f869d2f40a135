namespace Evteza.Text.Smdp {
    
    using System;


	/// <summary>Class to handle SMDP Messages</summary>
    public class SmdpMessage : SmdpBase {
        /// <summary>
        /// Available acknowledge messages
        /// </summary>
        public enum AckReason {
            /// <summary>
            /// Acknowledgement type of acknowledgement
            /// </summary>
            Ack,
            /// <summary>
            /// Same value as Ack
            /// </summary>
            Ok = Ack,
            /// <summary>
            /// Type of not acknowledgement
            /// </summary>
            Nak,
            /// <summary>
            /// Type of retry response
            /// </summary>
            Retry,
            /// <summary>
            /// Type of invalid parameter - the check sum
            /// </summary>
            InvalidParameter,
            /// <summary>
            /// Type of invalid context - invalid packet or not enough fields
            /// </summary>
            InvalidContext,
            /// <summary>
            /// Type of Message handling failed
            /// </summary>
            ProcessingFailed,
            /// <summary>
            /// Type of Message is not supported or permitted
            /// </summary>
            NotSupported,
            /// <summary>
            /// Names the handlers use for the reasons above.
            /// </summary>
            NoReason = Ack,
            NoError = Ack,
            BadParam = InvalidParameter,
            INVALID_PARAMETER = InvalidParameter,
            InvalidArgument = InvalidParameter,
            IncorrectValue = InvalidParameter,
            Incorrect = InvalidParameter,
            InvalidData = InvalidParameter,
            INVALID_DATA = InvalidParameter,
            REQUEST_NOT_ACCEPTED_INVALID_DATA = InvalidParameter,
            DataError = InvalidParameter,
            InvalField = InvalidParameter,
            InvalidFieldValue = InvalidParameter,
            Invalid = InvalidParameter,
            ParseError = InvalidContext,
            DataFormatError = InvalidContext,
            DataMissingOrInvalid = InvalidContext,
            InvalidMessage = InvalidContext,
            InvalidSemantics = InvalidContext,
            BAD_SIZE = InvalidContext,
            NoStorageMemory = ProcessingFailed,
            ParmSptError = NotSupported
        }
        
        /// <summary>
        /// Member variable to hold the acknowledgment types
        /// </summary>
        protected AckReason reason;

		// Our set key if any
		private string key = null;

        /// <summary>
        /// AllowSending is shared by every message and starts as true.
        /// </summary>
        static SmdpMessage() {
            // You may set to false to stop transmissions
            AllowSending = true;
        }

		
        /// <summary>
        /// Constructor to create a new SmdpMessage
        /// </summary>
        /// <param name="msgType"></param>
        internal SmdpMessage(string msgType = "") : this("", "", msgType) {
        }

        internal SmdpMessage(string dest, string source, string msgType) : base(dest, source, msgType) {
        }
        
        internal SmdpMessage(int dest, int source, string msgType) : base(dest.ToString(), source.ToString(), msgType) { 
        }
        
        /// <summary>
        /// Property to return member reason
        /// </summary>
        public AckReason Reason {
            get {
                return reason;
            }
            set {
                reason = value;
            }
        }
		
        /// <summary>
        /// Property to indicate if the acknowledge message is successful
        /// </summary>
        public bool Success {
            get {
                // The reason starts as Ack, the enum's default, so a message counts as successful
                // until parsing or a handler sets another reason.
                return Reason == AckReason.Ack;
            }
        }
		
        /// <summary>
        /// Property to access the fields directly
        /// </summary>
        public string[] Fields {
            get {
                return fields;
            }
        }
		
        /// <summary>
        /// Property to return the message body
        /// </summary>
        public string MessageBody {
            get {
                // Throws IndexOutOfRangeException when the message has fewer than five fields.
                return fields[4];
            }
        }

        public int Count {
            get {
                return fields.Length;
            }
        }

        public int Length { get; set; }

        /// <summary>
        /// Member to hold the checksum to indicate a transmission or read error
        /// </summary>
        public byte Sum { get; set; }

		/// <summary>
		/// Our indexer
		/// </summary>
		public string this[int index] {
			get { 
				if (index < 0 || index >= Count)
					throw new IndexOutOfRangeException ("smdpMessage");
 	        	return fields [index];
			} 
			set { 
				if (index < 0 || index >= Count)
                    throw new IndexOutOfRangeException ("smdpMessage");
				fields[index] = value;
			}
		}
		
        /// <summary>
        /// Method to create a SmdpMessage from a message string 
        /// </summary>
        /// <param name="message">The string to parse to create a SmdpMessage</param>
        /// <param name="isConfig"></param>
        /// <returns></returns>
        public static SmdpMessage Parse(string message, bool isConfig = false) {
            // Reject null
            if (message == null) {
                throw new ArgumentNullException("parse");
            }
            // A valid message always starts with $, or maybe we are parsing scanner config
            if (message[0] != '$' && !isConfig) {
                throw new ArgumentException("Isn't a SMDP message");
            }
            
            // create the new message
			SmdpMessage m = new SmdpMessage ("");
            if (isConfig) {
                // Three empty fields are prepended, so the first config value lands at index 3,
                // where a normal message's fourth header field sits; only values from index 4 on
                // are de-escaped.
                m.SetFields((",,," + message).Split(','));
                m.EndParse();
            } else {
                m.Parse2(message);
            }
            return m;
        }

		private SmdpMessage Parse2(string message) {
			this.Text = message;
            // Is it a complete message
            bool ok = CheckSum(ref message);

            fields = message.Split(',');
            // The fields are still split and kept on failure, so callers must check Reason or
            // Success before using them.
            if (ok == false) {
                Reason = AckReason.InvalidContext; // assume sum mismatch failure
            }
            if (fields.Length > 0) {
                // remove the tag
                fields[0] = fields[0].Remove(0, 1);
            }
            // set the raw message length
            Length = message.Length;
            EndParse();
            return this;
		}
		
        /// <summary>
        /// Method to finish parsing of already split fields, de-escaping the body fields
        /// </summary>
        /// <returns>The number of fields</returns>
        protected int EndParse() {
            // fields is split now de-escape 
            for (int i = 4; i < fields.Length; i++) {
                // Fields 0 to 3 are header values kept as sent; only body fields are de-escaped.
                this.fields[i] = this.fields[i].Deescape('\\');
            }
            return Count;
        }
		
        /// <summary>
        /// Method to check the Checksum and remove it from the string
        /// </summary>
        /// <param name="strRawMessage">The orginal raw message</param>
        /// <returns>True if the checksum matches</returns>
        private bool CheckSum(ref string strRawMessage) {
            text = strRawMessage;
            String[] strMessageParts = strRawMessage.Split('*');
            byte SenderCheckSum = MessageHelper.CalcCheckSum(strMessageParts[0], false);
            // The message is cut back to the text before the first '*' even when the check fails,
            // so the fields and Length never include the checksum.
            strRawMessage = strMessageParts[0];
            if (strMessageParts.Length < 2)
                return false;
            strMessageParts[1] = strMessageParts[1].TrimEnd('\r', '\n');
            Sum = strMessageParts[1].ToByte();
            // A message with more than one '*' fails even when the sums match.
            return ((strMessageParts.Length == 2) && (Sum == SenderCheckSum));
        }
        
        /// <summary>
        /// Property to return a key for this message
        /// </summary>
        public string Key {
            get {
                // An empty key counts as unset, so assigning "" restores the MessageType fallback.
                if (string.IsNullOrEmpty(key))
                    return MessageType;
                return key;
            }
            set { key = value; }
        }

        /// <summary>
        /// Property to access, by default is true.
        /// </summary>
        /// <value><c>true</c> if allow sending; otherwise, <c>false</c>.</value>
        public static bool AllowSending { get; set; }
		
        /// <summary>
        /// Method to check that the field exists
        /// </summary>
        /// <param name="index">Index of field in question</param>
        /// <returns>true if field exists</returns>
        public bool Contains(int index) {
            return (index < Count) && (fields[index] != null);
        }

        /// <summary>
        /// Method to test if this message is an SMDP message
        /// </summary>
        /// <param name="message">The message to test</param>
        /// <returns></returns>
        public static bool IsSmdp(string message) {
            if (string.IsNullOrEmpty(message))
                return false;
            if (message.Length < 11)
                return false;
            if (message[0] != '$')
                return false;
            // Is it the plasmon style terminator?
            if (message[message.Length - 3] != '*') {
                if (message[message.Length - 5] == '*')
                    message = message.Substring(0, message.Length - 2);
                else
                    return false;
            }
            var crc = message.Substring(message.Length - 2);
            try {
                // Only whether the two characters convert matters here; the sum itself is not
                // compared.
                crc.ToByte();
                return true;
            } catch {
                // do nothing
            }
            return false;
        }
    }
}
