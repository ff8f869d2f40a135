/*
 * Links the CEM settings to subscription traffic. SE subscriptions on the scheme channel are
 * rewritten to SE3 before parsing, and the monitor handles SE3 data while the plugin is enabled.
 * Each data message for a configured key becomes a show or can-close popup request. Every
 * activation change also sends an ES command that enables or disables the trigger.
 */
using Android.App;
using Evteza;
using Evteza.Text;
using Evteza.Text.Smdp;

namespace Cyritro.MNav.CEM
{
	class CemMonitor
	{
		const string SchemeChannel = "6";	// The subscription channel of Sm.49 
		const string SE3 = "SE3"; 			// New subscription message

		const int TriggerCompoundEvents = 4;// The event that triggers 
		const int Nil = 0;					// Deactivate monitoring

		readonly CemPlugin cemService;
		readonly IPopupService popupService;

		public CemMonitor(CemPlugin cemService)
		{
			this.cemService = cemService;
			this.popupService = ServiceContainer.GetService<IPopupService>();
			SmdpPreParser.This["SE"].Handler += OnPreParse; // Changes a subscription command to SE3.
			cemService.Settings.ActivatedChanged += (sender, e) => OnActivated(cemService.Enabled);
			if (cemService.Enabled)
			{
				OnActivated(true);
			}
		}
		
		void OnPreParse(string msgId, SmdpMessage smdp)
		{
			// Change all subscriptions for channel 6 from SE to SE3 
			if (smdp.MessageType == "SE" && smdp.MessageBody == SchemeChannel)
				smdp.MessageType = SE3;
		}
		
		void OnActivated(bool state)
		{
			if (state)
			{
				SmdpDispatcher.This[SE3].Handler += OnProcessSubscriptionData;
				// Touching the singleton constructs CemPopupManager, which registers the Show and
				// CanClose handlers with the popup service before any task is posted.
				var popup = CemPopupManager.This;
			}
			else
			{
				SmdpDispatcher.This[SE3].Handler -= OnProcessSubscriptionData;
			}
			SmdpBroker.ToQube("ES")
			          .Format("{0},{1}", SchemeChannel, state ? TriggerCompoundEvents : Nil)
			          .Send();
		}
				
		void OnProcessSubscriptionData(string msgId, SmdpMessage smdp)
		{
			int key = int.Parse (smdp[5]);
			int openClose = int.Parse (smdp[6]);
			// Fields 5 and 6 hold the key and the open flag. A negative key, or a flag outside
			// 0..1, is rejected with InvalidSemantics.
			if (key < 0 || openClose < 0 || openClose > 1)
			{
				smdp.Reason = SmdpMessage.AckReason.InvalidSemantics;
				return;
			}
			if (!cemService.Settings.ContainsKey(key))
				return;

			var task = new CemPopupTask(key, cemService.Settings.GetValue(key));
			if (openClose == 1)
			{
				popupService.Popup(CemPopupTask.Show, task);
			}
			else
			{
				popupService.Popup(CemPopupTask.CanClose, task);
			}
		}
	}
}
