/*
 * Base for periodic monitors that publish connectivity through a boolean state looked up by name
 * from the state service.
 */
namespace Cyritro
{
	using Evteza;
	using Evteza.Misc;
	using Evteza.Diagnostics;
	
	public abstract class PeriodicConnectivityMonitorBase : PeriodicService
	{
        protected readonly BoolState ConnectivityState;
        
		public virtual bool Connected {
			get{
                return ConnectivityState.Value;
			}
			set{
				// Writes and debug logging happen only on a real change, so repeated polls with
				// the same result stay quiet.
				if(ConnectivityState.Value==value)
					return;
                ConnectivityState.Value = value;
                Logger.Debug(this, "connected = " + ConnectivityState.Value);
			}
		}

		public PeriodicConnectivityMonitorBase (string name, string connectedStateName, int monitorPeriod=0, int order = 0) 
			: base(name, monitorPeriod, order)
		{
            // The state is looked up once by the given name, so Connected always reads and writes
            // that one object.
            ConnectivityState = StateService.This.Find<BoolState>(connectedStateName);
		}
		
	}
}
