/*
 * Builds event reports from the current position and sends them to the server as "E" messages. The
 * class inherits the outgoing event record and keeps it current through OnPlaceChanged. Each Send
 * clones that record, stamps the odometer, the reason character and up to two data fields plus
 * extras, and sends the formatted text. A "Q.E" query from the dispatcher sends a 'Q' event.
 */
using System;
using Cyritro.Locations;
using Evteza;
using Evteza.Text;
using Evteza.Text.Smdp;

namespace Cyritro.Qube
{
	public class EventService : EventMessage, IPlaceListener
	{
		private const string TAG = "EventService";
		private const string TripStartOdo = "tripStartOdo";
		private readonly QubeDevice qube;

		private const string EventTypeFilterString = "PRrIi";

		public Action<EventService> EventSentCompleted;

		public EventService(QubeDevice qube) : base(null)
		{
			this.qube = qube;
			SmdpDispatcher.This.Add("Q.E", (t, d) =>
			{
				Send('Q');
			});
		}

		public void Send(char evtType, int data)
		{
			Send(evtType, data.ToString());
		}

		public void Send(char evtType, string data = null, string data2 = null, string[] extra = null)
		{
			if (EventTypeFilterString.IndexOf(evtType) == -1 && !qube.TrackMode || !qube.Enabled) return;

			try
			{
				var evt = Clone() as EventMessage;

				evt.Odometer = EventOdometer;
				evt.Reason = evtType;

				evt.Data15 = data;
				evt.Data16 = data2;
				if (extra != null) evt.Extra = extra;

				SmdpBroker.ToServer("E", 3).Format(evt.ToString()).Send();
			}
			catch (Exception)
			{
			}

			// This runs after every send that passed the filter, even when formatting or sending
			// threw, because the exception is swallowed above.
			if (EventSentCompleted != null) EventSentCompleted(this);
		}

		public void OnPlaceChanged(Place place)
		{
			SetPlace(place);
		}

		/// <summary>
		/// Dividing by 100 turns the device odometer into report units, e.g. 12345678 gives 123456.
		/// At 999999 or more the getter resets the device odometer to zero and reports 0.
		/// </summary>
		public int EventOdometer
		{
			get
			{
				int od = (int)qube.Odometer / 100;
				if (od >= 999999) { qube.Odometer = 0;  	od = 0; }
				return od;
			}
		}
	}
}
