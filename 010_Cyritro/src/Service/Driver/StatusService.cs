/*
 * Extends DriverStatusMessage to manage the current driver status. It saves the work state, the
 * status id and the status begin time in the "Status" config section, and copies the current
 * status descriptor into the shared "driverStatus" string state. The constructor does not read the
 * saved values; Load restores them. ParseMessage applies a new status table and can force a
 * logoff. ChangeStatus and SendStatus switch the current status and set the working state from the
 * entry's active flag. Once the driver service is initialized, they also save the id and send an
 * "I,reason,r,id" message with a popup.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

using System.Linq;

using Evteza;
using Evteza.Text;
using Evteza.Text.Smdp;
using Evteza.IO;
using Evteza.Diagnostics;

namespace Cyritro.Service.Driver {
	public class StatusService : DriverStatusMessage {
		const bool D=true;
		const string KEY_WORK_STATE="WorkState";
		const string KEY_STATUS_ID="StatusId";
		
		StringState driverStatus;
		private DriverScheme driverScheme;
		readonly DriverService drvService;
		readonly IniSector statusSettings;
		internal bool workState;
		DateTime? statusBeginTime;
		
		public bool WorkState {
			get { return workState; }
			set {
				// Only a real change is written to settings, so setting the same value again does
				// no I/O.
				if ( workState==value )
					return;
				
				workState=value;
				statusSettings.SetBool( KEY_WORK_STATE, workState );
			}
		}

		public int StatusId {
			get { return CurrentStatus.id; }
			set { statusSettings.SetInt( KEY_STATUS_ID, value ); }
		}
		
		public StatusService( DriverService drvService ) {
			this.drvService=drvService;
			statusSettings=drvService.config["Status"];
			
			driverStatus=StateService.This.Find<StringState>("driverStatus");
		}

		internal void Load() {
			workState=statusSettings.GetBool( KEY_WORK_STATE, false );
			// -2000000 is used as the status id when none is stored.
			CurrentStatus.id=statusSettings.GetInt( KEY_STATUS_ID, -2000000 );
			
			string tmp=statusSettings.GetValue( "StatusBeginTime", string.Empty );
			try {
				if ( string.IsNullOrEmpty( tmp ) )
					statusBeginTime=null;
				else
					statusBeginTime=DateTimeHelper.ParseIsoTime(tmp, true);
			}
			catch( Exception ) {
				statusBeginTime=null;
			}
			UpdateStatusValue();
		}

		public DriverScheme DriverScheme {
			set { driverScheme=value; }
		}
		
		#region Outgoing messages
		public override void ParseMessage( string msgType, SmdpMessage smdp ) {
			DriverStatusMessage drvStatusMsg=new DriverStatusMessage();
			
			// Unparsable messages, and those whose text matches the current table, are ignored
			// before any side effect.
			if ( !drvStatusMsg.Parse( smdp ) || drvStatusMsg.ToString().Equals(ToString()) )
				return;
			
			driverScheme.StopAllDetectionOfMovement();
			
			// The result is true at service level 1 or higher when the new table is enabled, or
			// when it turns from enabled to disabled. For example, going from disabled to disabled
			// gives false, and from enabled to disabled gives true.
			bool changed=(drvService.ServiceLevel>=1) && (Enabled^drvStatusMsg.Enabled || drvStatusMsg.Enabled);
			
			// Forced the necessary logoff 
			if ( changed ) {
				drvService.EnforcedLogoff( Reason.BaseLogoff, true );
			}
			
			Clone( drvStatusMsg );
			// Set after Clone, so the current status refers to this service holding the new table.
			CurrentStatus.driverStatus=this;
			
			if ( drvStatusMsg.Enabled ) {
				drvService.driverScheme.Reset();
				drvService.worktimeService.ResetWorkTime();
			}

			if ( changed ) {
				drvService.PopupService.Popup( "Driver.Status.Enabled", new BoolState(drvStatusMsg.Enabled) );
				
				drvService.driverScheme.StartAllDetectionOfMovement();
			}
			// The shown descriptor is cleared after a new table is applied.
			driverStatus.Value="";
		}
		
		public override void Clone( DriverStatusMessage newStatus ) {
			base.Clone(newStatus);
			
			// Each copied entry gets a back-reference to this service.
			items.Values.ToList().ForEach(ds=>ds.StatusService=this);
		}
		
		public List<DriverStatus> StatusList {
			get { return items.Values.ToList(); }
		}
		
		public DriverStatus GetStatus( int index ) {
			// Index follows the enumeration order of items.Values. An out-of-range or negative
			// index returns null.
			int i=0;
			foreach( var item in items.Values ) {
				if ( i++==index )
					return item;
			}
			return null;
		}
		
		public override void ChangeCurrentStatus () {
			if ( !drvService.Initialized )
				return;
			
			Logger.Debug (this, "ChangeCurrentStatus");
			StatusBeginTime=Clock.UtcNow;
			
			if ( drvService.ServiceLevel>=2 ) {
				driverScheme.StopAllDetectionOfMovement();
				driverScheme.StartAllDetectionOfMovement();
			}
		}
		
		internal void ChangeStatus( Reason reason, DriverStatus status, bool enforced ) {
			// A status is sent when the id differs, when enforced is set, or when the driver
			// service always sends statuses.
			if ( CurrentStatus.IsDiffStatus(status.id) || enforced || drvService.StatusSentAlways ) {
				CurrentStatus.SetId( status.id );
				UpdateStatusValue();
				
				Logger.Debug( this, reason.ToString(), "The driver status has changed to '" +status.descriptor+"' "+status.id );
				SendStatus( reason, status.id, true );
			}
		}
		
		void UpdateStatusValue() {
			// The descriptor is shown only above service level 1, and only when the current status
			// resolves to an entry.
			if ( drvService.ServiceLevel>1 ) {
				var dStatus=CurrentStatus.Status;
				if ( dStatus!=null ) {
					driverStatus.Value=dStatus.descriptor;
				}
			}
		}

		internal void SendStatus( Reason reason, int id, bool enforced=true ) {
			// Worked out before CurrentStatus.id is overwritten, so the comparison uses the
			// previous id.
			bool dispatchable=(CurrentStatus.id!=id || !CurrentStatus.Enabled) || enforced;
			
			CurrentStatus.id=id;

			var msgQube=SmdpBroker.ToQube( "X" ).Format( "I,{0},r,{1}", (int)reason, id );
			if ( CurrentStatus.Enabled ) {
				// The table is looked up by status id, and this happens only when the current
				// status is enabled.
				var ds=items[CurrentStatus.id];
				drvService.worktimeService.WorkingState=ds.active;
			}

			// Before initialization, the id changes only in memory. It is not saved, sent or
			// popped up.
			if ( drvService.Initialized ) {
				StatusId=id;

				if ( dispatchable ) {
					msgQube.Send();

					drvService.PopupService.Popup( "Driver.Status.Changed", CurrentStatus );
				}
			}
		}

		public override void AutoChangeDriverStatus( int id, int scheme ) {
			// The reason code is 8 plus the scheme number. The popup here is shown whether or not
			// SendStatus showed its own.
			SendStatus( (Reason)(8+scheme), id );
			
			drvService.PopupService.Popup( "Driver.Status.Changed", CurrentStatus );
			
			UpdateStatusValue();
		}

		#endregion
		
		public DateTime? StatusBeginTime {
			get { return statusBeginTime; }
			set {
				statusBeginTime=value;
				
				// A null value is stored as an empty string, which Load reads back as null.
				string tm=(statusBeginTime.HasValue?DateTimeHelper.GetIsoTimeString(statusBeginTime.Value):string.Empty);
				statusSettings.SetValue( "StatusBeginTime", tm );
			}
		}
	}
}
