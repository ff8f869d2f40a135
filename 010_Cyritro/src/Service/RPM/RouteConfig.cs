/*
 * Loads a route-profile configuration from a binary file, keeps it in memory and derives lookup
 * tables from it. Load reads the file only when it exists. The Config setter replaces the
 * configuration and writes it back to the same file. Both paths then call Parse, which recomputes
 * the auto-tracking flag and rebuilds the stop-type and task-type dictionaries keyed by id. Until
 * one of them runs, the flag is false and both dictionaries are null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cyritro.Language;

namespace Cyritro.Service.RPM
{
    public class RouteConfig
	{
        private readonly DataManager dataManager;

		private ProfileConfigurationSmdp config;
		private Boolean autoTrackStops;

		private Dictionary<Int64, StopTypeSmdp> stopTypes;
		private Dictionary<Int64, TaskTypeSmdp> taskTypes;

		public RouteConfig(DataManager dm)
        {
            dataManager = dm;
            autoTrackStops = false;
		}

		public void Load()
        {
            if (!System.IO.File.Exists(Filename))
			{
				// With no file, config and both dictionaries stay null, so StopTypes and TaskTypes
				// return null.
				return;
			}
			var rpmCnfg = BinarySerializer.ReadFromFile<RpmConfigStore>(Filename);
			config = rpmCnfg.Config;
			Parse();
		}

		/// <summary>
		/// Because of this attribute, calls to the method are compiled only when the RpmDevTest
		/// symbol is defined.
		/// </summary>
		[System.Diagnostics.ConditionalAttribute( "RpmDevTest" )]
		private void DEBUG_ONLY_CustomiseConfigDataForGeneralEd()
		{
			config.StopsConfiguration[11].StopType.DisplayLabel = "Stop #";
			config.TasksConfiguration[1].TaskType.PlannedValueLabel = "Drop Off";
		}

		public ProfileConfigurationSmdp Config
		{
			get => config;
			set
			{
				config = value;

				// The file is written before Parse runs, so it holds the new configuration even if
				// parsing throws.
				BinarySerializer.SaveToFile<RpmConfigStore>(Filename, new RpmConfigStore { Config = config });
				Parse();
			}
		}

		private void Parse()
        {
            autoTrackStops = false;
			// Only the first fleet entry decides the flag; an empty fleet array leaves it false.
			if (0 != config.FleetConfigurationSmdp.Length)
            {
				autoTrackStops = (TrackStopsBySmdp.EnterExitLocation == config.FleetConfigurationSmdp[0].TrackStopBy);
            }

            // STOP TYPES
			stopTypes = new Dictionary<Int64, StopTypeSmdp>();
			foreach (StopConfigurationSmdp stopConfigurationSmdp in config.StopsConfiguration)
			{
				if (stopConfigurationSmdp.StopType != null)
				{
					StopTypeSmdp stopTypeSmdp = stopConfigurationSmdp.StopType;
					// Add throws on a duplicate stop-type id, which stops Parse before the task
					// types are rebuilt.
					stopTypes.Add(stopTypeSmdp.StopTypeId, stopTypeSmdp);
				}
			}

            // TASK TYPES
			taskTypes = new Dictionary<Int64, TaskTypeSmdp>();
			foreach (TaskConfigurationSmdp taskConfigurationSmdp in config.TasksConfiguration)
			{
				TaskTypeSmdp taskTypeSmdp = taskConfigurationSmdp.TaskType;
				if (taskTypeSmdp != null)
				{
					taskTypes.Add(taskTypeSmdp.TaskTypeId, taskTypeSmdp);
				}
			}
		}

		private String Filename => RuntimeEnvironment.This.GetConfigFilePath("RpmCnfg.bin");

		/// <summary>
		/// One display name per route held by the data manager, in its enumeration order.
		/// </summary>
		public String[] SavedRoutes => this.dataManager.Values.Select(r => r.DisplayName).ToArray();

		public Boolean AutoTrackStops => autoTrackStops;

		public Dictionary<Int64, StopTypeSmdp> StopTypes => stopTypes;

		public Dictionary<Int64, TaskTypeSmdp> TaskTypes => taskTypes;
	}
}
