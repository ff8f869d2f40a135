/*
 * Keeps the set of geofences keyed by id and feeds them positions. Server "p" commands add, change
 * or delete fences; changes are saved to geo.smdp after a quiet period and reloaded by Load. Each
 * position from OnPlaceChanged or the NMEA "GF" test command goes to every fence's Test. Fences
 * then call back OnEnterExit, which emits 'G' and 'g' events. TestOverSpeed forwards speeds to
 * fences that are inside, and the S.85 settings can end running over-speed episodes.
 */
using System.Threading;
using System.Threading.Tasks;

namespace Cyritro.Qube
{
	using Cyritro.Locations;
	using Cyritro.Qube.OverSpeed;
	using Evteza;
	using Evteza.Diagnostics;
	using Evteza.IO;
	using Evteza.Text;
	using Evteza.Text.Smdp;
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Text;

	/// <summary>
	/// Implements member variables and methods for the GeofenceService module
	/// </summary>
	public class GeofenceService : IPlaceListener
	{
		private const string TAG = "GeofenceService";
		private readonly bool D = false;

		public const int MAX_POLY_V = 50;

		private bool modified;
		private bool startSavingTask;

		private readonly Dictionary<int, Geofence> geofences;

		private readonly QubeDevice qube;

		private readonly GeofenceOverSpeedMessage geofenceOverSpeedMessage;

		public QubeDevice Qube { get { return qube; } }

		public GeofenceOverSpeedMessage GeofenceOverSpeedMessage { get { return geofenceOverSpeedMessage; } }

		public bool OverSpeedEnabled { get { return geofenceOverSpeedMessage.EnableGeoOverSpeed; } }

		public GeofenceService() : this(null)
		{
		}

		public GeofenceService(QubeDevice qube) : base()
		{
			this.qube = qube;
			geofences = new Dictionary<int, Geofence>();

			SmdpDispatcher.This.Add("p", (t, s) =>
			{
				lock (geofences)
				{
					ParseMessage(t, s);
				}
				// Debounced save: the task clears modified and sleeps 10 seconds, looping while
				// new changes set it again. Changes at 0 s and 5 s therefore save at about 20 s.
				// Save(true) writes even though modified is already false.
				if(modified && !startSavingTask){

					Task.Factory.StartNew( () => {
						startSavingTask = true;
						while(modified)
						{
							modified = false;
							Thread.Sleep(10000);
						}
						Save(true);
						startSavingTask = false;	
					});
				}
			});

			NmeaDispatcher.This.Add("GF", TestGeofence);
			geofenceOverSpeedMessage = new GeofenceOverSpeedMessage();
			geofenceOverSpeedMessage.OverSpeedAlertSettingChanged = OnOverSpeedAlertSettingChanged;

		}

		private void OnOverSpeedAlertSettingChanged(GeofenceOverSpeedMessage s85)
		{
			Logger.Debug(TAG, "onOverSpeedAlertSettingChanged");

			if(!s85.EnableGeoOverSpeed) StopOverSpeedMonitor();
		}

		// GF,2 has subcmd= 1, 2, or 3 and parms:  
		// GF,1,lat,lon
		//  GF,2   (no param) - print all geofences

		private void TestGeofence(string msgType, NmeaDataMessage nmea)
		{
			// "GF,1,lat,lon" tests one point against every fence. "GF,2" logs each fence in its
			// command text form.
			if (nmea.Count < 3)
				return;

			var subcmd = nmea.GetInt(2);
			switch(subcmd)
			{
				case 1:
					Test(new IntPoint(nmea[3], nmea[4]));
					break;

				case 2:
					foreach (var geo in geofences.Values)
					{                   
						Logger.Debug(TAG, geo.ToString());
					}
					break;
			}
		}
		private byte Init()
		{
			byte count = 0;
			foreach (var geo in geofences.Values)
			{
				var sum = geo.Sum();

				// A fence whose Sum does not match its stored Crc, or is zero, is marked Unknown.
				// The indexer then hides it, and Test leaves it unchanged.
				if ((sum != geo.Crc) || (sum == 0))
				{
					// Mark invalid 
					geo.Status = Geofence.State.Unknown;   
					continue;
				}

				Logger.Debug(TAG, "Valid GeoFence #{0:2d}, {1}", geo.GeoId, geo.Name);
				count++;

				if (D)
				{
					// Print
					for (var  i = 0; i < geo.Count; i++)
						Logger.Debug(TAG, "\t\t{0},{1}", geo.p[i].X, geo.p[i].Y);
				}
			}

			return count;
		}

		public void Test(IntPoint point)
		{
			foreach (var geo in geofences.Values)
			{
				geo.Test(point);
			}
		}

		public void Test(double lat, double lon)
		{
			Test(new IntPoint(lat, lon));
		}

		/// <summary>
		/// Field 4 holds the command. "DA" removes everything. Otherwise field 5 is the id; for add
		/// and change, field 6 is the popup flag, 7 the name, 8 the vertex count, and the lat/lon
		/// pairs start at 9.
		/// </summary>
		private void ParseMessage(string msgType, SmdpMessage smdp)
		{
			var cmd = smdp[4];

			if (cmd.Equals("DA"))
			{
				RemoveAll();
				if(D) Logger.Debug(TAG, "Removed all the geofences!");
				return;
			}

			var geoId = smdp.GetInt(5);
			var popup = false;
			var count = 0;

			if (!cmd.Equals("D"))
			{
				popup = smdp.GetBool(6, false);
				count = smdp.GetInt(8, 0);
			}

			var isAdd = false;
			var bChanged = false;
			var working = this[geoId];

			switch (cmd[0])
			{
				case 'A':
					// The indexer returns null for an id whose fence is Unknown or fails its Crc
					// check, so an add can replace such a fence.
					if (working != null)
					{
						if(D) Logger.Debug(TAG, "Can't add this geofences with same geo Id " + geoId);
						smdp.Reason = SmdpMessage.AckReason.InvalidArgument;
						return;
					}
					else if ((count < 1) || (count > MAX_POLY_V))
					{
						if(D) Logger.Debug(TAG, "The geofence id: " + geoId+ " has more or less geo points");
						smdp.Reason = SmdpMessage.AckReason.InvalidArgument;
						return;
					}
					else
					{
						working = new Geofence(this, geoId);
						working.Crc = working.Sum();
						geofences[geoId] = working;
					}
					isAdd = true;
					bChanged = true;
					break;

				case 'C':
					if (working == null)
					{
						smdp.Reason = SmdpMessage.AckReason.InvalidArgument;
						return;
					}
					// A change allows only 3 to 20 vertices, narrower than the 1 to 50 allowed on
					// add. Any running over-speed episode is ended with reason Other before the
					// points are rewritten.
					if ((count < 3) || (count > 20))
					{
						if(D) Logger.Debug(TAG, "The geofence id: " + geoId+ " has more or less geo points");
						smdp.Reason = SmdpMessage.AckReason.InvalidArgument;
						return;
					}
					StopGeofenceOverSpeedMonitor(geoId);
					bChanged = true;

					break;

				case 'D':
					if (working != null)
					{
						Remove(geoId);
						if(D) Logger.Debug(TAG, "The geofence id: " + geoId+" has been removed");
						modified = true;
					}
					break;

				default:
					if(D) Logger.Debug(TAG, "The geofence id: " + geoId+" is upsupport geofence command "+cmd);
					smdp.Reason = SmdpMessage.AckReason.InvalidArgument;
					return;
			}

			if(!bChanged) return;

			// Resetting to None makes the next Test classify the redrawn fence silently instead of
			// reporting a crossing.
			working.Status = Geofence.State.None;
			working.Name = smdp[7];
			working.PopupFlag = popup;
			working.Count = count;

			var idx = 0 ;
			for (var  i = 0; i < count; i++)
			{
				idx = i << 1;
				if (!working.AddPoint(i, smdp[9 + idx], smdp[10 + idx]))
				{
					smdp.Reason = SmdpMessage.AckReason.InvalidArgument;
					return;
				}
			}

			working.Normalize();
			working.Crc = working.Sum();

			// After the loop, idx is 2×(count−1). Adding 11 gives 2×count+9, the field just past
			// the last longitude. With 4 vertices the points fill fields 9 to 16, and the
			// thresholds are read from 17 and 18 only when the message has exactly 19 fields;
			// otherwise both are zero.
			idx += 11;
			if (smdp.Count == idx + 2)
			{
				working.SpeedStartThreshold = smdp.GetInt(idx);
				working.SpeedEndThreshold = smdp.GetInt(idx + 1);
			}
			else
			{
				working.SpeedStartThreshold = 0;
				working.SpeedEndThreshold = 0;
			}

			if (D) Logger.Debug(TAG, "The geofence id: " + geoId+" has been "+ (isAdd ? "added" : "changed"));

			modified = true;
		}

		private void Remove(int geoId)
		{
			if (geofences.ContainsKey(geoId))
			{
				StopGeofenceOverSpeedMonitor(geoId);
				geofences.Remove(geoId);
				modified = true;
			}
		}

		private void RemoveAll()
		{
			if (geofences.Count > 0)
			{
				StopOverSpeedMonitor();

				geofences.Clear();
				modified = true;
			}
		}

		public Geofence this[int geoId]
		{ 
			get {

				// Missing ids, Crc mismatches and Unknown fences all return null.
				if (geofences.ContainsKey(geoId))
				{
					// We must do crc check every time since the user could edit the persisted geo data
					var geo = geofences[geoId];
					if (geo.Crc == geo.Sum() && geo.Status != Geofence.State.Unknown)
					{
						return geo;
					}
				}

				return null;
			}
		}
		
		public void Load()
		{
			try
			{
				var path = RuntimeEnvironment.This.GetConfigFilePath("geo.smdp");

				if (System.IO.File.Exists(path))
				{
					var lines = System.IO.File.ReadAllLines(path);
					
					foreach (var line in lines)
					{
						if (string.IsNullOrEmpty(line)) continue;
						// Each stored line is replayed as an add command. The finally block then
						// clears modified, so loading does not schedule a save.
						ParseMessage("p", SmdpMessage.Parse(line, false));
					}
				}
			}
			finally
			{
				modified = false;
			}
		}

		public void Save(bool push = false)
		{
			// Without push, nothing is written unless a change is pending. The file is rebuilt
			// from all current fences each time.
			if (!modified && !push) return;

			try
			{
				var bld = new StringBuilder();
				lock (geofences)
				{

				foreach (var geo in geofences.Values)
				{
					var outmsg = SmdpExtension.Create(10, 1, "p")
						.Format(geo.ToString());
					
					bld.Append(outmsg.Text);
				}
				}

				System.IO.File.WriteAllText(RuntimeEnvironment.This.GetConfigFilePath("geo.smdp"), bld.ToString());
			}
			finally
			{
				modified = false;
			}
		}

		public void OnPlaceChanged(Place place)
		{
			Test(place.Latitude, place.Longitude);
		}

		public void OnEnterExit(Geofence geofence, bool enter)
		{
			var evtType = enter ? 'G' : 'g';
			// A service made with the parameterless constructor has no device and sends no events.
			if(qube != null){
				qube.EventService.Send(evtType, geofence.GeoId);
			}
		}


		public void TestOverSpeed(int speed)
		{
			if (!OverSpeedEnabled) return;

			// Only fences the vehicle is currently inside are checked for over-speed.
			var geos = geofences.Values.Where(g => g.Status == Geofence.State.Inside).ToList();
			if (geos.Count == 0) return;

			geos.ForEach(f =>
				{
					f.TestOverSpeed(speed);
				});
		}

		private void StopGeofenceOverSpeedMonitor(int geoId)
		{
			// This reads the dictionary directly, so callers check first that the id exists.
			var geo = geofences[geoId];
			if (geo.IsOverSpeed)
				geo.SendEndOverSpeedEvent(GeofenceOverSpeed.GeoOverSpeedEndOption.Other);
		}

		private void StopOverSpeedMonitor()
		{
			var geos = geofences.Values.Where(g => g.IsOverSpeed);

			foreach (var geo in geos){
				geo.SendEndOverSpeedEvent(GeofenceOverSpeed.GeoOverSpeedEndOption.Other);
			}
		}
	}
}
