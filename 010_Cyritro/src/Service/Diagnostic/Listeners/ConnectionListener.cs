/*
 * Raises a Disconnection diagnostic when qube connectivity drops while the serial port
 * availability state is up. The three shared boolean states are looked up once at construction.
 * The connectivity handler is attached only between Start and Stop. On a loss, the base
 * CheckSendEvent gate is used if ignition is on; if ignition is off, the loss is only logged.
 */
using Evteza;
using Evteza.Diagnostics;
using Evteza.IO;

namespace Cyritro.Service.Diagnostic.Listeners
{
	public class ConnectionListener : BaseListener
	{
		public ConnectionListener (DiagnosticService diagnosticService, IniFile config)
				 : base (diagnosticService, config)
		{
			TAG = "DiagnosticConnectionListener";
			ignition = StateService.This.Find<BoolState> ("ignition");
			dorlerenSerialPortConnected = StateService.This.Find<BoolState> ("dorleren.port.availability");
			qubeConnectivity = StateService.This.Find<BoolState> ("qube.connectivity");
		}
		#region BaseListener

		public override void Start ()
		{
			base.Start ();
			// The handler is added here and removed in Stop, so calling Start twice without Stop
			// would attach it twice.
			qubeConnectivity.StateChanged += OnQubeConnectivityChanged;
		}
		public override void Stop ()
		{
			base.Stop ();
			qubeConnectivity.StateChanged -= OnQubeConnectivityChanged;
		}

		#endregion

		void OnQubeConnectivityChanged (bool qubeConnected)
		{
			// Only the change to disconnected matters; reconnecting is ignored.
			if (qubeConnected)
				return;
			// If the serial port is not available, the loss is neither reported nor logged.
			if (!dorlerenSerialPortConnected.Value)
				return;
			if (ignition.Value) {
				CheckSendEvent ();
			} else
				Logger.Info (this, "FYI: Lost 'EN' msgs, with Serial up but Ignition Off. - Likely TM IVU gone to sleep.");
		}
		BoolState qubeConnectivity;
		BoolState dorlerenSerialPortConnected;
		BoolState ignition;

		#region implemented abstract members of BaseListener

		protected override void SendEvent (string[] extra = null, object data = null)
		{
			// Ignores extra and data and sends the Disconnection reason through the base overload.
			SendEvent (DiagnosticMessage.EventReasonEnum.Disconnection);
		}
		protected class ConnectionListenerInfoObject: DiagnosticInfoObject
		{
		}
		#endregion
	}
}
