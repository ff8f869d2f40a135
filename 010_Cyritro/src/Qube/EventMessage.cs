/*
 * Event record that extends place information with a reason code, UTC stamp, hardware status and
 * free data fields, and serialises to a comma-separated line. Cloning builds the copy through the
 * copy constructor.
 */
using System;
using Cyritro.Locations;
using System.Collections.Generic;

namespace Cyritro.Qube
{
    public class EventMessage:PlaceInfo, ICloneable
    {

        public char Reason { get; set; }
        
        public string Date { get; set; }

        public string Time { get; set; }

        public bool HwStatus { get; set; }

        public string Data15 { get; set; }

        public string Data16 { get; set; }

        public string[] Extra { get; set; }
        
        public EventMessage (EventMessage eventMessage = null): base(eventMessage)
        {
           // Every construction, copies included, takes a new UTC stamp, so a clone carries the
           // time it was made, not the source's time.
           SetTime();
		   // Of this class's own properties, only HwStatus is carried over; Reason, Data15, Data16
		   // and Extra stay unset in the copy.
		   if (eventMessage != null) {
		   	HwStatus = eventMessage.HwStatus;
		   }
        }

		public void SetTime()
		{
			var now = System.DateTime.UtcNow;
			// Date is day, month and two-digit year, and Time is 24-hour hours, minutes and
			// seconds, both without separators.
			Date = now.ToString("ddMMyy");
			Time = now.ToString("HHmmss");
		}

         public override string ToString ()
         {
             List<string> list=new List<string>();

			 list.Add (this.Reason.ToString());
			 list.Add (this.Date);
			 list.Add (this.Time);
             // The fix field packs the fix flag, satellites, HDOP and accuracy with slashes, e.g.
             // "1/7/0.9/12"; LangCode.Format keeps dots as decimal separators whatever the device
             // culture.
             string GpsFix = LangCode.Format("{0}/{1}/{2:F1}/{3:F0}", this.gpsFix ? 1 : 0, this.satellites, this.hdop, this.accuracy);
			 list.Add (GpsFix);
             list.Add (LangCode.Format("{0:F5}", this.Latitude));
             list.Add (LangCode.Format("{0:F5}", this.Longitude));
             list.Add(string.Format("{0}", this.Heading));
			 list.Add (LangCode.Format("{0:F1}", this.speed));
			 list.Add (LangCode.Format("{0:F1}", this.PeakSpeed));
             list.Add(string.Format("{0}",Odometer));

			 // Fields always appear in this fixed order. Empty data fields still leave their
			 // commas, so positions stay stable, and any Extra values follow with nulls written as
			 // empty strings.
			 list.Add (string.Format("{0}",HwStatus ? 1 : 0));

			 list.Add (string.IsNullOrEmpty(this.Data15) ? "" : this.Data15);
			 list.Add (string.IsNullOrEmpty(this.Data16) ? "" : this.Data16);
             if (Extra != null && Extra.Length > 0)
             {
                 foreach (string data in Extra)
                 {
                     list.Add(data == null ? "" : data);
                 }
             }
             return string.Join(",", list.ToArray());
         }

		#region ICloneable implementation
		public object Clone ()
		{
			return new EventMessage(this);
		}
		#endregion
    }
}
