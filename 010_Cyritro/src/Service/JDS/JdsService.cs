/*
 * Connects speed notification and route-job settings to navigation and to incoming SMDP queries.
 * Q.SM.40 is answered with a query message built from the RouteJob, and Q.SM.41 with one built
 * from the SpeedNotification.
 */
using System;
using Evteza;
using Evteza.Diagnostics;
using Evteza.IO;
using Evteza.Text.Smdp;
using Cyritro.Service.NavAPI;

namespace Cyritro.Service.JDS
{
    public class JdsService 
    {
        private readonly SpeedNotification speedNotification;
        private readonly RouteJob ttgSettingMessage;

        public IniSector Setting { get; private set; }

        public INavigation Navigation { get; private set; }


		public JdsService()
		{
			Navigation = ServiceContainer.GetService<INavigation>();
			// The handler reads speedNotification only when invoked, after the constructor has
			// assigned it. Each time navigation becomes available, it copies the enabled flag
			// across.
			Navigation.Availabled += (s) => { 
                if(s) Navigation.EnabledSpeedNotification = speedNotification.Enabled; };
			Setting = RuntimeEnvironment.This.Config["JDS"];
			speedNotification = new SpeedNotification(this);
			ttgSettingMessage = new RouteJob(this);

			SmdpDispatcher.This.Add("Q.SM.40", (t, s) => SmdpBroker.SendQueryMessage(s, ttgSettingMessage));
			SmdpDispatcher.This.Add("Q.SM.41", (t, s) => SmdpBroker.SendQueryMessage(s, speedNotification));
		}

        internal static string TimeStamp
        {
            // Gives the day of the month and the time to milliseconds, followed by trailing
            // spaces.
            get { return DateTime.Now.ToString("dd HH:mm:ss,fff   "); }
        }
	}
}
