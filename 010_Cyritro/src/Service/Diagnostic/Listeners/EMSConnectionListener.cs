/*
 * Raises a LostEMSData diagnostic when the EMS connectivity state turns false while ignition is
 * on. The state is looked up in Start, not in the constructor, and Stop uses that field to
 * unsubscribe, so Start must run before Stop.
 */
using Evteza;
using Evteza.Diagnostics;
using Evteza.IO;

namespace Cyritro.Service.Diagnostic.Listeners
{
	public class EMSConnectionListener : BaseListener
	{
		public EMSConnectionListener (DiagnosticService diagnosticService, IniFile config)
				 : base (diagnosticService, config)
		{
			TAG = "DiagnosticEMSConnectionListener";
		}
		#region BaseListener

		public override void Start ()
		{
			base.Start ();
			emsConnectivityState = StateService.This.Find<BoolState> ("ems.connectivity");
			emsConnectivityState.StateChanged += EmsConnectivityState_StateChanged;
		}
		public override void Stop ()
		{
			base.Stop ();
			emsConnectivityState.StateChanged -= EmsConnectivityState_StateChanged;
		}

		#endregion

		void EmsConnectivityState_StateChanged (bool connected)
		{
			// IgnitionState comes from the base listener. A loss while ignition is off is ignored,
			// and so is a reconnect.
			if (IgnitionState.Value && !connected) {
				CheckSendEvent ();
			}
		}

		BoolState emsConnectivityState;

		#region implemented abstract members of BaseListener

		protected override void SendEvent (string[] extra = null, object data = null)
		{
			SendEvent (DiagnosticMessage.EventReasonEnum.LostEMSData);
		}
		protected class EMSConnectionListenerInfoObject: DiagnosticInfoObject
		{
		}
		#endregion
	}
}
