/*
 * Wraps one received stop record, builds its Task objects and caches its coordinates and stop-type
 * label from the route configuration. The constructor sorts the stop into a Variety by task count,
 * and that Variety picks the address label and equipment text. Arrival and departure are announced
 * through static events that the journey monitors subscribe to. Update carries arrival and
 * per-task choices over from an older Stop.
 */
using System;
using System.Collections.Generic;
using Evteza;
using Evteza.Diagnostics;

namespace Cyritro.Service.RPM
{
	public class Stop
	{
		private readonly StopSmdp stopSmdp;
		private readonly List<Task> taskList;
		/// <summary>
		/// Starts at 0, so CurrentTask throws on a stop with no tasks.
		/// </summary>
		private int currentTaskIndex;
		private bool arrived;

		private readonly string nameLabel;

		private readonly double latitude;
		private readonly double longitude;
		/// <summary>
		/// True only when both coordinates are present; otherwise Latitude and Longitude read 0.
		/// </summary>
		private bool hasLatLon = false;

		private readonly Variety variant;

		public static event EventHandler StopArrived;
        public static event EventHandler StopDeparted;

        /// <summary>
        /// The passenger map is shared with the caller, and each new Task adds its subject's
        /// payload to it.
        /// </summary>
        public Stop(StopSmdp stopSmdp, Dictionary<Int64, Payload> passengerMap)
		{
			this.stopSmdp = stopSmdp;
			taskList = new List<Task>();
			if (!this.stopSmdp.Latitude.HasValue)
			{
				Logger.Error(this, $"RPM Stop ID {this.stopSmdp.StopId} has no Latitude");
			}
			if (!this.stopSmdp.Longitude.HasValue)
			{
				Logger.Error(this, $"RPM Stop ID {this.stopSmdp.StopId} has no Longitude");
			}

			if (this.stopSmdp.Latitude.HasValue && this.stopSmdp.Longitude.HasValue)
			{
				hasLatLon = true;

				latitude = (Double)(Double)this.stopSmdp.Latitude.Value;
				longitude = (Double)(Double)this.stopSmdp.Longitude.Value;
			}

			// When the stop type is unknown, the constructor returns here: nameLabel stays null,
			// no tasks are built and variant keeps its default, ZeroTask.
			if (!RpmService.This.RouteConfig.StopTypes.TryGetValue(stopSmdp.StopTypeId, out var stopTypeSmdp))
			{
				Logger.Error(this, $"RPM StopType {this.stopSmdp.StopTypeId} is not available in configuration.");
				return;

			}

			nameLabel = $"{stopTypeSmdp.DisplayLabel}: ";

			if (this.stopSmdp.Tasks != null)
			{
				foreach (TaskSmdp taskSmdp in this.stopSmdp.Tasks)
				{
					taskList.Add(new Task(taskSmdp, passengerMap));
				}
			}

			// Example: one task on a GeneralEd stop gives GeneralEd, one task elsewhere gives
			// SingleTask, and three tasks give MultiTask.
			switch (taskList.Count)
			{
				case 0:
					variant = Variety.ZeroTask;
					break;
				case 1:
					variant = FeatureTypeSmdp.GeneralEd == stopSmdp.FeatureType ? Variety.GeneralEd : Variety.SingleTask;
					break;
				default:
					variant = Variety.MultiTask;
					break;
			}
		}

		/// <summary>
		/// Tasks are paired by id. Tasks with no match in the older stop keep their own state.
		/// </summary>
		public void Update(Stop originalStop)
		{
			arrived = originalStop.Arrived;

			foreach (Task originalTask in originalStop.TaskList)
			{
				foreach (Task task in taskList)
				{
					if (task.Id == originalTask.Id)
					{
						task.Update(originalTask);
					}
				}
			}
		}

		public bool SetCurrentTask(Int32 index)
		{
			// An index at or past the end returns false and leaves the current task unchanged.
			if (index >= taskList.Count)
			{
				return false;
			}

			currentTaskIndex = index;
			return true;
		}

		public void Departed()
		{
			// Raises the event without changing arrived.
			StopDeparted?.Invoke(this,EventArgs.Empty);
		}

		public Int64 Id => this.stopSmdp.StopId;

		public List<Task> TaskList => taskList;

		public String Name
		{
			get
			{
				return !String.IsNullOrEmpty(this.stopSmdp.DisplayName) ? this.stopSmdp.DisplayName : "undef";
			}
		}

		public String NameLabel => nameLabel;

		public String AddressText
		{
			get
			{
				return !String.IsNullOrEmpty(this.stopSmdp.Location) ? this.stopSmdp.Location : "undef";
			}
		}

		public String AddressLabel
		{
			get
			{
				// GeneralEd stops show the location label; all other variants show the address
				// label.
				String text = Variety.GeneralEd == variant ? "rpm_sv_location" : "rpm_sv_address";
				return ServiceContainer.GetService<Cyritro.Language.ILangStorage>().GetText(text);
			}
		}

		public Variety Variant => variant;

		public String PlannedArrivalTimeText
		{
			get
			{
				if (this.stopSmdp.PlannedArrivalDateTimeLocal == null)
				{
					return String.Empty;
				}

				return ((DateTime)this.stopSmdp.PlannedArrivalDateTimeLocal).ToShortTimeString();
			}
		}

		public String Equipment
		{
			get
			{
				switch (variant)
				{
					case Variety.ZeroTask:
					case Variety.GeneralEd:
						return String.Empty;
                    default: // SingleTask or MultiTask sets
                        // Uses the payload of the first task.
                        return taskList[0].Payload.Equipment;

                }
			}
		}

        public Task CurrentTask => taskList[currentTaskIndex];

        public Boolean Arrived
        {
            get => arrived;
            set
            {
                // Setting false is ignored, and the event fires only on a change from false to
                // true. Only Update can set arrived back.
                if (value && value != arrived)
                {
					arrived = value;
                    StopArrived?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        public Int32 FenceRadius
        {
            get
            {
                if (!this.stopSmdp.FenceRadiusMeters.HasValue)
                {
                    return 0;
                }

                return (Int32)this.stopSmdp.FenceRadiusMeters.Value;
            }
        }

        public Boolean HasLatLon => hasLatLon;
        public Double Latitude => latitude;
        public Double Longitude => longitude;

        public enum Variety
        {
            ZeroTask = 0,
			SingleTask,
			MultiTask,
			GeneralEd,
			/// <summary>
			/// Final is an alias for MultiTask, so GeneralEd lies above it.
			/// </summary>
			Final = MultiTask
		}
	}
}
