/*
 * Adds per-geofence over-speed monitoring on top of the speed thresholds. TestOverSpeed is fed
 * average speeds while the fence is entered. It opens an episode with a 'W' event and tracks the
 * peak speed. It closes the episode with a 'w' event once the speed falls back, using JitterCount
 * and MinJitterNum to smooth readings that hover between the end and start thresholds.
 */
namespace Cyritro.Qube
{
	using Cyritro.Qube.OverSpeed;
	using Evteza;
	using Evteza.Text.Smdp;

	public class GeofenceOverSpeed : OverSpeedThreshold
	{
		public enum GeoOverSpeedEndOption {
			Exit,
			Speed,
			Other,
			Unknown = 255};

		protected readonly GeofenceService geoService;

		private int geoId;
		public int GeoId { get { return geoId; } }

		public int OverSpeed { get; set; } 

		public GeofenceOverSpeed(GeofenceService geoService, int geoId)
		{
			this.geoId = geoId;
			this.geoService = geoService;
		}

		public void TestOverSpeed(int averageSpeed)
		{
			if (IsOverSpeed)
			{
				TestEndOverSpeed(averageSpeed);
				return;
			}

			// Opening an episode resets the jitter counter and seeds the peak with this reading.
			// The popup shows only when the S.85 alert setting is on.
			if (averageSpeed > SpeedStartThreshold)
			{
				SendOverSpeedEvent(true, averageSpeed);
				MaxAverageOverSpeed = averageSpeed;
				JitterCount = 0;

				this.OverSpeed = averageSpeed;

				if (geoService.GeofenceOverSpeedMessage.EnableMdtAlert)
				{
					ServiceContainer.GetService<IPopupService>()
						.Popup<GeofenceOverSpeed>(Geofence.GeoOverSpeedAlert, this);
				}
			}
		}

		private void TestEndOverSpeed(int averageSpeed)
		{
			if (averageSpeed <= SpeedEndThreshold)
			{
				SendOverSpeedEvent(false, MaxAverageOverSpeed, GeoOverSpeedEndOption.Speed);
				return;
			}

			// Between the end and start thresholds, readings must repeat. With start 80, end 60
			// and MinJitterNum 3, readings of 75, 75 and 75 end the episode on the third. A
			// reading of 85 in between resets the count.
			if (averageSpeed <= SpeedStartThreshold)
			{
				JitterCount++;

				if (JitterCount >= MinJitterNum)
				{
					SendOverSpeedEvent(false, MaxAverageOverSpeed, GeoOverSpeedEndOption.Speed);
				}
			}
			else
			{
				JitterCount = 0;
				if (averageSpeed > MaxAverageOverSpeed) MaxAverageOverSpeed = averageSpeed;
			}
		}

		internal void SendEndOverSpeedEvent(GeoOverSpeedEndOption endCondition)
		{
			SendOverSpeedEvent(false, MaxAverageOverSpeed, endCondition);
		}

		public void SendOverSpeedEvent(bool state, int speed, GeoOverSpeedEndOption endCondition = GeoOverSpeedEndOption.Exit)
		{
			if (state)
			{
				geoService.Qube.EventService.Send('W', GeoId.ToString(), speed.ToString());
			}
			else
			{
				// The end event carries the end reason code as its second field and the peak speed
				// as an extra field.
				geoService.Qube.EventService.Send('w', GeoId.ToString(), ((int)endCondition).ToString(), new string[]{ speed.ToString() });
			}

			IsOverSpeed = state;
		}

		public int MinJitterNum
		{
			get
			{
				return geoService.Qube.OverSpeedMonitor.MinJitterNum;
			}
		}
	}
}
