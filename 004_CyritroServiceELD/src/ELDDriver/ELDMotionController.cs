/*
 * Records vehicle motion start and end events and turns unassigned driving into unauthorized duty
 * statuses. While EMS is connected, a move logs MotionStart at once. A stop arms a timer that logs
 * MotionEnd after five minutes stopped, or at once when the ignition goes off.
 * LogNewUnassignedUseTrip merges a new trip with stored intersecting trips and logs any start or
 * end events it lacks. compareTripToDutyStatuses then checks the trip against recorded driver
 * trips and sends UnauthorizedDriving and UnauthorizedOnDuty statuses through the service.
 * LastMotionEvent is the shared state that the state handlers read and logNewMotionEvent advances.
 */
using System;
using System.Linq;
using Cyritro.Service.ELD.Data;
using Cyritro.Service.HoS;
using Evteza;
using Evteza.Diagnostics;
using Evteza.Misc;
using System.Timers;

namespace Cyritro.Service.ELD.ELDDriver
{
	public class ELDMotionController
	{
		#region Constants

		const string TAG = "ELDMotionController";

		#endregion--------------------------------------------------------------------------------------



		#region Members

		/// <summary>
		/// Scheduled from compareTripToDutyStatuses with the UnauthorizedDriving and
		/// UnauthorizedOnDuty items sent for an open-ended trip.
		/// </summary>
		public Action<ELDDriverLogItem, ELDDriverLogItem> OnNewUnassignedPrecedingUseLogged;

		/// <summary>
		/// Set when a merged trip is still open-ended. Cleared once the notification has been
		/// scheduled, or when the next stored trip is examined.
		/// </summary>
		bool mustNotifyNewPrecedingUse;

		protected IELDService eldService;

		protected BoolState movingState, connectedState, ignitionState;

		protected IHosEmsTranlatorService emsTranslator;

		#region Vehicle Stopped Watch

		/// <summary>
		/// While a stop is pending, the timer ticks every 10 seconds, then once more at the
		/// five-minute mark.
		/// </summary>
		protected Timer stoppedTimer;
		/// <summary>
		/// Captured when the stop is first seen. Its Time anchors the five-minute window and its
		/// values become the MotionEnd event.
		/// </summary>
		protected IELDVehicleSnapshot stoppedSnapshot;
		protected const int STOPPED_TIMER_INTERVAL = 10000;

		#endregion

		public EventLogItem LastMotionEvent { get; set; }

		/// <summary>
		/// Empty when no vehicle is selected, so lookups and new events then use an empty vehicle
		/// ID.
		/// </summary>
		public string CurrentVehicleID
		{
			get
			{
				if (eldService.CurrentVehicle == null)
					return "";

				return eldService.CurrentVehicle.VehicleID;
			}
		}

		bool DEBUG = true;
		#endregion--------------------------------------------------------------------------------------



		#region C'tors & Initialization Routines

		public ELDMotionController(IELDService eldService)
		{
			this.eldService = eldService;

			// Loading the last persisted event lets the first state change be compared with it
			// instead of being logged blindly.
			LastMotionEvent = this.eldService.db.motionEventLogTable.GetLastKnownEvent(CurrentVehicleID);

			movingState = StateService.This.Find<BoolState>("eld.moving_state");
			movingState.StateChanged += _movingState_StateChanged;

			connectedState = StateService.This.Find<BoolState>("ems.connectivity");
			connectedState.StateChanged += _connectedState_StateChanged;

			ignitionState = StateService.This.Find<BoolState>("ignition");
			ignitionState.StateChanged += _ignitionState_StateChanged;

			emsTranslator = ServiceContainer.GetService<IHosEmsTranlatorService>();

			// Created but not started; evaluateMovingConnectedState starts it when a stop is seen.
			stoppedTimer = new Timer(STOPPED_TIMER_INTERVAL);
			stoppedTimer.Elapsed += _stoppedTimer_Elapsed;

		}



		private void _ignitionState_StateChanged(bool ignitionOn)
		{
			// Only a trip that started and has not ended yet is ended by the ignition.
			if (!ignitionOn && LastMotionEvent != null && LastMotionEvent.EventType == EventItemType.MotionStart)
			{
				// Keeps a stop snapshot that is already being timed, so MotionEnd carries the
				// original stop time.
				if (stoppedSnapshot == null)
					stoppedSnapshot = ELDVehicleSnapshot.GetVehicleSnapshot();

				// Calls the timer handler directly; with the ignition off it logs MotionEnd at
				// once if the vehicle is connected and not moving.
				_stoppedTimer_Elapsed(null, null);
			}
		}

		private void _movingState_StateChanged(bool isMoving)
		{
			evaluateMovingConnectedState();
		}

		private void _connectedState_StateChanged(bool connected)
		{
			evaluateMovingConnectedState();
		}

		private void evaluateMovingConnectedState()
		{
			// Nothing is logged while disconnected. A change missed then is evaluated when
			// connectivity returns, because that change also calls this method.
			if (connectedState.Value)
			{
				// Acts only when the moving flag disagrees with the last logged event type, so
				// repeated notifications log no duplicates. For example, moving=true after a
				// MotionStart does nothing.
				if (LastMotionEvent == null || movingState.Value != (LastMotionEvent.EventType == EventItemType.MotionStart))
				{
					if (movingState.Value)
						logNewMotionEvent(EventItemType.MotionStart, EventItemSource.EMS, ELDVehicleSnapshot.GetVehicleSnapshot());
					else
					{
						// A stop is not logged immediately. The snapshot is taken now, and the
						// timer logs MotionEnd only if the vehicle stays stopped.
						stoppedSnapshot = ELDVehicleSnapshot.GetVehicleSnapshot();
						stoppedTimer.Interval = STOPPED_TIMER_INTERVAL;
						stoppedTimer.Start();

					}
				}
			}
		}

		private void _stoppedTimer_Elapsed(object sender, ElapsedEventArgs e)
		{
			// Stopped first so that ticks never overlap; the finally block restarts the timer
			// while the stop is still pending.
			if (stoppedTimer != null)
				stoppedTimer.Stop();
			var isWithinTimer = true;
			var now = Clock.UtcNow;
			try
			{
				// Moving again or losing the connection abandons the pending stop and leaves the
				// timer stopped until the next state change.
				if (!movingState.Value && connectedState.Value)
				{
					// Example: for a stop seen at 10:00:00, nothing is logged before 10:05:00, and
					// from then on MotionEnd is logged with the 10:00:00 snapshot.
					if (now >= stoppedSnapshot.Time.AddMinutes(5) || !ignitionState.Value)
					{
						logNewMotionEvent(EventItemType.MotionEnd, EventItemSource.EMS, stoppedSnapshot);
						isWithinTimer = false;
					}
				}
				else
					isWithinTimer = false;// don't loop, wait for next state change
			}
			catch (Exception ex)
			{

			}
			finally
			{
				if (isWithinTimer)
				{
					if (stoppedTimer == null)
						stoppedSnapshot = ELDVehicleSnapshot.GetVehicleSnapshot();

					// Aims the next tick at the five-minute mark. With the stop at 10:00:00, the
					// tick at 10:00:10 sets 290000 ms, so the next tick lands at 10:05:00; within
					// the last interval, 10 seconds is used.
					if (now < stoppedSnapshot.Time.AddMinutes(5).AddMilliseconds(-STOPPED_TIMER_INTERVAL))
						stoppedTimer.Interval = stoppedSnapshot.Time.AddMinutes(5).Subtract(Clock.UtcNow).TotalMilliseconds;
					else
						stoppedTimer.Interval = STOPPED_TIMER_INTERVAL; // otherwise, trigger as normal

					stoppedTimer.Start();
				}
			}
		}



		/// <summary>
		/// Logs motion change event in database using the provided snapshot values.
		/// </summary>
		/// <param name="snapshot">ELD vehicle snapshot containing time, latitude, longitude, engine hours, and odo (in hectometers)</param>
		bool logNewMotionEvent(EventItemType itemType, EventItemSource source, IELDVehicleSnapshot snapshot)
		{
			return logNewMotionEvent(itemType,
							source,
							snapshot.Time,
							snapshot.Latitude,
							snapshot.Longitude,
							snapshot.Odometer_Hectometers,
							snapshot.EngineHours);
		}

		/// <summary>
		/// LastMotionEvent only moves forward in time and only after a successful save, so a
		/// back-filled older event never replaces it. The result is true whatever Save returns.
		/// </summary>
		bool logNewMotionEvent(EventItemType itemType, EventItemSource source, DateTime eventTime, decimal latitude, decimal longitude, decimal odoInHectometers, decimal engingeHours)
		{
			var logItem = new EventLogItem
			{
				VehicleID = CurrentVehicleID,
				EventType = itemType,
				EventSource = source,
				EventTimeUTC = eventTime,
				Latitude = latitude,
				Longitude = longitude,
				Odometer_HectoMeters = (double)odoInHectometers,
				EngineHours = (double)engingeHours
			};

			// Save log item to DB
			if (eldService.db.motionEventLogTable.Save(logItem))
				if (LastMotionEvent == null || LastMotionEvent.EventTimeUTC < logItem.EventTimeUTC)
					LastMotionEvent = logItem;

			return true;
		}

		/// <summary>
		/// Stores a trip boundary item; its double odometer and engine hours are passed as decimals
		/// to the main overload.
		/// </summary>
		bool logNewMotionEvent(IMotionEventItem item)
		{
			return logNewMotionEvent(item.EventType,
							item.EventSource,
							item.EventTimeUTC,
							item.Latitude,
							item.Longitude,
							(decimal)item.Odometer_HectoMeters,
							(decimal)item.EngineHours);
		}

		#endregion--------------------------------------------------------------------------------------



		#region Methods

		/// <summary>
		/// Returns true when compareTripToDutyStatuses sent any unauthorized status for the merged
		/// trip. It also changes newTrip's Start and End in place.
		/// </summary>
		public bool LogNewUnassignedUseTrip(ELDUnassignedTrip newTrip)
		{
			if (DEBUG)
				Logger.Debug(TAG, "New unassigned use",
					  newTrip.Start,
					  newTrip.End);

			var isNewDriver = false;
			var startEventTimeUTC = default(DateTime);
			var endEventTimeUTC = default(DateTime);

			// An open-started trip has no start of its own. It uses the last known MotionStart at
			// the trip end time, or the end time itself if there is none.
			if (!newTrip.IsOpenStarted)
				startEventTimeUTC = newTrip.Start.EventTimeUTC;
			else
			{
				var lastStart = eldService.db.motionEventLogTable.GetLastKnownEventAtTimeByType(
									CurrentVehicleID,
									newTrip.End.EventTimeUTC,
									EventItemType.MotionStart);

				startEventTimeUTC = lastStart != null
						? lastStart.EventTimeUTC
						: newTrip.End.EventTimeUTC;
			}

			// An open-ended trip uses the last known MotionEnd if that is not before the start,
			// otherwise the current time.
			if (!newTrip.IsOpenEnded)
				endEventTimeUTC = newTrip.End.EventTimeUTC;
			else
			{
				var lastEvent = eldService.db.motionEventLogTable.GetLastKnownEventAtTimeByType(
																	CurrentVehicleID,
																	Clock.UtcNow,
																	EventItemType.MotionEnd);

				endEventTimeUTC = lastEvent != null
										&& lastEvent.EventTimeUTC >= startEventTimeUTC
									? lastEvent.EventTimeUTC
									: Clock.UtcNow;
			}

			var unassignedTrips = ELDUnassignedTrip.FromUnauthorizedDriverLogItems(
								eldService.db.motionEventLogTable.GetIntersectingTrips(
									CurrentVehicleID, 
									startEventTimeUTC, 
									endEventTimeUTC).ToList());

			// No stored trip intersects. A trip with its own start is stored as new; an
			// open-started one is dropped and false is returned.
			if (unassignedTrips == null || !unassignedTrips.Any())
			{
				if (!newTrip.IsOpenStarted)
				{
					if (DEBUG)
						Logger.Debug(TAG, "New unmatched use");

					logNewMotionEvent(newTrip.Start);

					if (newTrip.IsOpenEnded)
						mustNotifyNewPrecedingUse = true;
					else
						logNewMotionEvent(newTrip.End);

					isNewDriver = compareTripToDutyStatuses(newTrip);
				}
			}
			else
			{
				var start = newTrip.Start;
				var end = newTrip.End;

				var continueIteration = false;
				// continueIteration works as a break flag tested at the top of the next pass, so
				// the loop stops after the first stored trip that settles the boundaries.
				for (int i = 0; i < unassignedTrips.Count; i++)
				{
					if (continueIteration)
						break;

					mustNotifyNewPrecedingUse = false;

					var oldTrip = unassignedTrips[i];

					// An open-started new trip completes a stored open-ended trip that began
					// before the new end. The end is stored and the old start is adopted.
					if (newTrip.IsOpenStarted
						&& oldTrip.IsOpenEnded
						&& oldTrip.StartTimeUTC < newTrip.EndTimeUTC)
					{
						if (DEBUG)
							Logger.Debug(TAG, "completion of known use:",
								oldTrip.Start,
								oldTrip.End);

						logNewMotionEvent(newTrip.End);
						start = oldTrip.Start;
						newTrip.Start = oldTrip.Start;
						continueIteration = true;
						continue;
					}

					var result = newTrip.CompareTo(oldTrip);

					if (DEBUG)
						Logger.Debug(TAG, "Compare to known use:", result,
							oldTrip.Start, oldTrip.End);

					switch (result)
					{
						case 0:
						case 3:

							// The new start is stored only if the old trip lacks a start or began
							// more than a minute later. For example, 10:00:00 against 10:00:45
							// counts as the same start.
							if (oldTrip.IsOpenStarted
								|| newTrip.StartTimeUTC.AddMinutes(1) < oldTrip.StartTimeUTC)
								logNewMotionEvent(newTrip.Start);

							if (newTrip.IsOpenEnded)
							{
								mustNotifyNewPrecedingUse = true;

								// For an open-ended new trip, the stored trip's end is adopted
								// only if that trip is closed and ends after the current start.
								if (!oldTrip.IsOpenEnded && (oldTrip.EndTimeUTC > start.EventTimeUTC))
								{
									end = oldTrip.End;
									continueIteration = true;
								}

							}
							else if (newTrip.EndTimeUTC < oldTrip.EndTimeUTC
								&& !oldTrip.IsOpenEnded)
							{
								end = oldTrip.End;
								continueIteration = true;
							}
							else if (oldTrip.IsOpenEnded
								&& !newTrip.IsOpenEnded)
							{
								if (DEBUG)
									Logger.Debug(TAG, "completion of known use:",
										oldTrip.Start,
										oldTrip.End);

								logNewMotionEvent(newTrip.End);
								continueIteration = true;
							}
							break;
						case 1:
							// Result 1 stops the loop without storing events or changing
							// boundaries.
							continueIteration = true;
							break;

						case 2:
						case 4:

							if (newTrip.IsOpenStarted)
							{
								start = oldTrip.Start;

								if (!oldTrip.IsOpenEnded)
								{
									// Ends within a minute count as the same. With an old end of
									// 10:30:00, a new end of 10:30:40 keeps the old end, while
									// 10:31:30 keeps the new one.
									if ((oldTrip.EndTimeUTC.AddMinutes(1)) < newTrip.EndTimeUTC)
										end = newTrip.End;
									else
										end = oldTrip.End;

									continueIteration = true;
								}
								else if (newTrip.EndTimeUTC > oldTrip.StartTimeUTC)
								{
									logNewMotionEvent(newTrip.End);
									continueIteration = true;
								}
							}
							else
							{
								// The older start is adopted only when it is more than a minute
								// earlier.
								if (oldTrip.StartTimeUTC.AddMinutes(1) < newTrip.StartTimeUTC)
									start = oldTrip.Start;

								if (oldTrip.IsOpenEnded)
								{
									end = newTrip.End;

									if (!newTrip.IsOpenEnded && newTrip.EndTimeUTC > oldTrip.StartTimeUTC)
										logNewMotionEvent(newTrip.End);

									continueIteration = true;
								}

								mustNotifyNewPrecedingUse = newTrip.IsOpenEnded;
							}
							break;
					}
				}

				// Boundaries only widen: the start is replaced if it is missing or later than the
				// merged start, and the end if it is missing or earlier than the merged end.
				if (newTrip.IsOpenStarted || newTrip.StartTimeUTC > start.EventTimeUTC)
					newTrip.Start = start;
				if (newTrip.IsOpenEnded || newTrip.EndTimeUTC < end.EventTimeUTC)
					newTrip.End = end;

				isNewDriver = compareTripToDutyStatuses(newTrip);
			}

			return isNewDriver;
		}


		/// <summary>
		/// Walks the vehicle's recorded driver trips in the trip's time frame. Uncovered stretches
		/// get UnauthorizedDriving and UnauthorizedOnDuty statuses, and AdjustStartParams moves the
		/// trip start past each recorded trip. Returns true if any status was sent.
		/// </summary>
		bool compareTripToDutyStatuses(ELDUnassignedTrip newTrip)
		{
			var isNewDriver = false;

			// Get trips from the selected period
			var dutyStatusOverlapped = ELDDriverTrip.FromLogItems(
					eldService.db.driverLogsTable.GetTripRecordsByVehicleIntersectingTimeFrame(
							CurrentVehicleID,
							newTrip.Start != null ? newTrip.StartTimeUTC : newTrip.EndTimeUTC,
							newTrip.End != null ? newTrip.EndTimeUTC : Clock.UtcNow));

			ELDDriverLogItem startUdt = null, endUdt = null;

			if (DEBUG)
				Logger.Debug(TAG, "Assess Unassigned trip",
						newTrip.Start,
						newTrip.End);

			if (dutyStatusOverlapped.Any())
			{
				for (int i = 0; i < dutyStatusOverlapped.Count; i++)
				{
					var oldTrip = dutyStatusOverlapped[i];

					var result = newTrip.CompareTo(oldTrip);

					if (DEBUG)
						Logger.Debug(TAG, "Compare to:", result,
							oldTrip.Start, oldTrip.End);

					switch (result)
					{
						case 0:
							if (validateStartAndEndOfStatusEvents(
								newTrip.Start, oldTrip.Start))
							{
								startUdt = sendUnassignedDutyStatus(
									StatusCode.UnauthorizedDriving,
									newTrip.StartTimeUTC,
									newTrip.Start);

								// UnauthorizedOnDuty is placed one second before the recorded trip
								// starts; for example, a 10:20:00 start gives 10:19:59.
								endUdt = sendUnassignedDutyStatus(
									StatusCode.UnauthorizedOnDuty,
									oldTrip.StartTimeUTC.AddSeconds(-1),
									oldTrip.Start);

								isNewDriver = true;
							}

							// The sent pair is kept for the notification only if this is the last
							// recorded trip and it has no end.
							if ((i != dutyStatusOverlapped.Count - 1)
								|| oldTrip.End != null)
							{
								startUdt = null;
								endUdt = null;
							}

							newTrip.AdjustStartParams(oldTrip.End, false);
							break;

						case 2:
							if (oldTrip.End != null
									&& i == dutyStatusOverlapped.Count - 1
									&& validateStartAndEndOfStatusEvents(oldTrip.End, newTrip.End))
							{
								// The driving that follows the last closed recorded trip is
								// unassigned from one second after its end.
								sendUnassignedDutyStatus(
									StatusCode.UnauthorizedDriving,
									oldTrip.EndTimeUTC.AddSeconds(1),
									oldTrip.End);

								if (newTrip.End != null)
									sendUnassignedDutyStatus(
										StatusCode.UnauthorizedOnDuty,
										newTrip.EndTimeUTC,
										newTrip.End);

								isNewDriver = true;
							}

							newTrip.AdjustStartParams(oldTrip.End, false);
							break;

						case 3:
							if (validateStartAndEndOfStatusEvents(
								newTrip.Start, oldTrip.Start))
							{
								startUdt = sendUnassignedDutyStatus(
									StatusCode.UnauthorizedDriving,
									newTrip.StartTimeUTC,
									newTrip.Start);

								endUdt = sendUnassignedDutyStatus(
									StatusCode.UnauthorizedOnDuty,
									oldTrip.StartTimeUTC.AddSeconds(-1),
									oldTrip.Start);

								isNewDriver = true;
							}

							if (i == dutyStatusOverlapped.Count - 1)
							{
								if (validateStartAndEndOfStatusEvents(
									oldTrip.End, newTrip.End))
								{
									sendUnassignedDutyStatus(
										StatusCode.UnauthorizedDriving,
										oldTrip.EndTimeUTC.AddSeconds(1),
										oldTrip.End);

									if (!newTrip.IsOpenEnded)
										sendUnassignedDutyStatus(
											StatusCode.UnauthorizedOnDuty,
											newTrip.EndTimeUTC,
											newTrip.End);

									isNewDriver = true;
								}
							}
							else
							{
								startUdt = null;
								endUdt = null;
							}

							newTrip.AdjustStartParams(oldTrip.End, false);
							break;

						case 4:
							// A closed new trip that overlaps an unended UnauthorizedDriving
							// record only needs its UnauthorizedOnDuty end.
							if (!newTrip.IsOpenEnded
								&& oldTrip.End == null
								&& oldTrip.Start.Status == StatusCode.UnauthorizedDriving)
							{
								sendUnassignedDutyStatus(
									StatusCode.UnauthorizedOnDuty,
									newTrip.EndTimeUTC,
									newTrip.End);

								isNewDriver = true;
							}
							break;

						default:
							// Other results send nothing; the start is advanced except at the last
							// recorded trip.
							if (i < dutyStatusOverlapped.Count - 1)
								newTrip.AdjustStartParams(oldTrip.End, false);
							break;
					}

					if (mustNotifyNewPrecedingUse && startUdt != null)
					{
						// Handed to the schedule task service rather than invoked inline. The
						// lambda captures the startUdt and endUdt variables, not their current
						// values.
						ServiceContainer.GetService<IScheduleTaskService>().AddTask(0, stask =>
						{
							OnNewUnassignedPrecedingUseLogged(startUdt, endUdt);
						});

						mustNotifyNewPrecedingUse = false;
					}
				}
			}
			else
			{
				if (DEBUG)
					Logger.Debug(TAG, "No intersecting use.");

				// No recorded trip overlaps, so the whole trip is unassigned if it passes the
				// duration and speed checks.
				if (validateStartAndEndOfStatusEvents(
					newTrip.Start, newTrip.End))
				{
					if (newTrip.Start != null)
						sendUnassignedDutyStatus(
										StatusCode.UnauthorizedDriving,
										newTrip.StartTimeUTC,
										newTrip.Start);

					if (newTrip.End != null)
						sendUnassignedDutyStatus(
							StatusCode.UnauthorizedOnDuty,
							newTrip.EndTimeUTC,
							newTrip.End);

					isNewDriver = true;
				}
				else if (DEBUG)
					Logger.Debug(TAG, "Invalid parameters",
						newTrip.Start, newTrip.End);
			}
				
			return isNewDriver;
		}

		/// <summary>
		/// These overloads reduce two points to times and kilometres (hectometres / 10). A missing
		/// end is replaced by the current vehicle snapshot, and a missing start with an end present
		/// gives false.
		/// </summary>
		bool validateStartAndEndOfStatusEvents(IMotionEventItem start, IMotionEventItem end)
		{
			bool isValid = false;

			if (start != null && end != null)
				isValid = validateStartAndEndOfStatusEvents(
					start.EventTimeUTC, end.EventTimeUTC,
					start.Odometer_HectoMeters / 10d,
					end.Odometer_HectoMeters / 10d);
			else if (end == null)
			{
				var snapshot = ELDVehicleSnapshot.GetVehicleSnapshot();

				isValid = validateStartAndEndOfStatusEvents(
					start.EventTimeUTC, snapshot.Time,
					start.Odometer_HectoMeters / 10d,
					(double)(snapshot.Odometer_Hectometers / 10));
			}
			else
				isValid = start != null;

			return isValid;
		}

		bool validateStartAndEndOfStatusEvents(IMotionEventItem start, ELDDriverLogItem end)
		{
			bool isValid = false;

			if (start != null && end != null)
				isValid = validateStartAndEndOfStatusEvents(
					start.EventTimeUTC, end.StatusTime,
					start.Odometer_HectoMeters / 10d,
					(double)(end.OdometerHectometre / 10));
			else if (end == null)
			{
				var snapshot = ELDVehicleSnapshot.GetVehicleSnapshot();

				isValid = validateStartAndEndOfStatusEvents(
					start.EventTimeUTC, snapshot.Time,
					start.Odometer_HectoMeters / 10d,
					(double)(snapshot.Odometer_Hectometers / 10));
			}
			else
				isValid = start != null;

			return isValid;
		}

		bool validateStartAndEndOfStatusEvents(ELDDriverLogItem start, IMotionEventItem end)
		{
			bool isValid = false;

			if (start != null && end != null)
				isValid = validateStartAndEndOfStatusEvents(
					start.StatusTime, end.EventTimeUTC,
					(double)(start.OdometerHectometre / 10),
					end.Odometer_HectoMeters / 10d);
			else if (end == null)
			{
				var snapshot = ELDVehicleSnapshot.GetVehicleSnapshot();

				isValid = validateStartAndEndOfStatusEvents(
					start.StatusTime, snapshot.Time,
					(double)(start.OdometerHectometre / 10),
					(double)(snapshot.Odometer_Hectometers / 10));
			}
			else
				isValid = start != null;

			return isValid;
		}

		bool validateStartAndEndOfStatusEvents(DateTime startTime, DateTime endTime, double startOdoKm, double endOdoKm)
		{
			// The span must exceed one minute and the average speed must reach the service
			// minimum; for example, 10 km over 30 minutes gives 20 km/h.
			bool isValidDuration = startTime < endTime.AddMinutes(-1),
				isValidSpeed = true;

			var speed = (endOdoKm - startOdoKm) / (endTime - startTime).TotalHours;

			isValidSpeed = speed >= eldService.MinimumSpeedThresholdKMpH;

			return isValidDuration && isValidSpeed;
		}

		/// <summary>
		/// The location text comes from the event's CityState, and the coordinates are passed as
		/// strings.
		/// </summary>
		ELDDriverLogItem sendUnassignedDutyStatus(StatusCode statusCode, DateTime statusTimeUTC, IMotionEventItem motionEvent)
		{
			return eldService.SendUnassignedDutyStatus(
				statusCode,
				statusTimeUTC,
				motionEvent.CityState,
				NumericHelper.ToString(motionEvent.Latitude),
				NumericHelper.ToString(motionEvent.Longitude),
				motionEvent.Odometer_HectoMeters,
				motionEvent.EngineHours);
		}

		ELDDriverLogItem sendUnassignedDutyStatus(StatusCode statusCode, DateTime statusTimeUTC, ELDDriverLogItem logItem)
		{
			return eldService.SendUnassignedDutyStatus(
				statusCode,
				statusTimeUTC,
				logItem.Location,
				logItem.Latitude,
				logItem.Longitude,
				(double)logItem.OdometerHectometre,
				(double)logItem.EngineHours);
		}

		#endregion--------------------------------------------------------------------------------------

		/// <summary>
		/// Falls back to the last event of any type when no MotionEnd is known at that time, so the
		/// result can be a MotionStart or null.
		/// </summary>
		public IMotionEventItem GetLastEndMotionStateAtTime(DateTime utcTime)
		{
			EventLogItem item = eldService.db.motionEventLogTable.GetLastKnownEventAtTimeByType(CurrentVehicleID, utcTime, EventItemType.MotionEnd);

			if (item == null)
				item = eldService.db.motionEventLogTable.GetLastKnownEventAtTime(CurrentVehicleID, utcTime);

			return item;
		}
	}
}
