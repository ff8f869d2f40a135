/*
 * Singleton that decides when to raise the vehicle inspection view. SM.31 messages switch the
 * feature on or off, and Q.SM.31 queries are answered with ToString. While enabled, it listens for
 * AVL id changes and environment message updates. An AVL id change asks for the view at once,
 * while environment updates ask for it only after a gap of at least 30 seconds since the last
 * recorded time.
 */
using System;
using Evteza.Text.Smdp;
using Evteza;
using Evteza.Diagnostics;
using Evteza.IO;

namespace Cyritro.Service.VIS
{
	public sealed class VehicleInspectionService
	{
		public static readonly VehicleInspectionService This;

		public Action ShowInspectionView;
		private const string KeyVisEnabled = "VisEnabled";

		public IniSector Setting { get; private set; }
		private InspectionStage stage = InspectionStage.End;
		private bool allowVehicleInspection;
		private DateTime lastEnvMsgUtcTime = Clock.UtcNow;
		public const double ThresholdInSecondsToShowVehicleInspection = 30.0;

		public const double UndockedDelaySeconds = 18;

		static VehicleInspectionService()
		{
			This = new VehicleInspectionService();
		}

		private VehicleInspectionService()
		{
			SmdpDispatcher.This["SM.31"].Handler += VehicleInspectionMonitor_Handler;
			SmdpDispatcher.This["Q.SM.31"].Handler += (s, p) => 
			{
				SmdpBroker.SendQueryMessage(p, this);
			};

			// AvlIdState must be set before AllowVehicleInspection, because that setter subscribes
			// to it.
			AvlIdState = StateService.This.Find<StringState>("avlid.state");
			Setting = RuntimeEnvironment.This.Config["VIS"];
			AllowVehicleInspection = Setting.GetBool(KeyVisEnabled, false);
		}

		private void VehicleInspectionMonitor_Handler(string msgId, SmdpMessage smdp)
		{
			try
			{
				// A missing field 5 reads as false, and the value is persisted to the VIS section.
				AllowVehicleInspection = smdp.GetBool(5, false);
				Setting.SetBool(KeyVisEnabled, AllowVehicleInspection);
			}
			catch (Exception)
			{
				smdp.Reason = SmdpMessage.AckReason.InvalField;
			}
		}

		public override string ToString()
		{
			return "31,{0}".Format(AllowVehicleInspection ? 1 : 0);
		}

		internal StringState AvlIdState
		{
			get;
			set;
		}

		public InspectionStage Stage
		{
			get { return stage; }
			set
			{
				stage = value;
				// Every stage change restamps LastEnvMsgUtcTime, which restarts the delay count.
				LastEnvMsgUtcTime = Clock.UtcNow;
			}
		}

		public bool IsInFront
		{
			get { return stage == InspectionStage.Begin || stage == InspectionStage.ResultPage; }
		}

		public bool AllowVehicleInspection
		{
			get { return allowVehicleInspection; }
			set
			{
				// Subscribing only when the value changes keeps each handler attached at most
				// once.
				if (allowVehicleInspection == value)
					return;
				allowVehicleInspection = value;
				if (value)
				{
					AvlIdState.StateChanged += AvlIdState_StateChanged;
					EnvMessage.This.EnvMessageUpdated += EnvMessage_EnvMsgUpdated;
				}
				else
				{
					AvlIdState.StateChanged -= AvlIdState_StateChanged;
					EnvMessage.This.EnvMessageUpdated -= EnvMessage_EnvMsgUpdated;
				}
			}
		}

		private void AvlIdState_StateChanged(string avlId)
		{
			OnShowInspectionView();
		}
		
		private void EnvMessage_EnvMsgUpdated(DateTime utc)
		{
			switch(Stage)
			{
			// Setting Stage to End restamps the time, so the check right after it sees a delay
			// near zero and only restamps again.
			case InspectionStage.Waiting:
				if (EnvDelayInSecs >= 5)
				{
					Stage = InspectionStage.End;
					CheckVehicleInspection(ThresholdInSecondsToShowVehicleInspection);
				}
				break;
			case InspectionStage.End:
				CheckVehicleInspection(ThresholdInSecondsToShowVehicleInspection);
				break;
			default:
				break;
			}
		}

		public DateTime LastEnvMsgUtcTime
		{
			get { return lastEnvMsgUtcTime; }
			set { lastEnvMsgUtcTime = value; }
		}

		public double EnvDelayInSecs
		{
			get
			{
				// Uses the absolute value, so a clock that moved backwards also counts as delay.
				TimeSpan ts = new TimeSpan(Clock.UtcNow.Ticks - lastEnvMsgUtcTime.Ticks);
				return Math.Abs(ts.TotalSeconds);
			}
		}

		/// <summary>
		/// Example: a last stamp at t and the next update at t + 45 s give 45 ≥ 30, so the view is
		/// requested. The stamp is reset either way, so the gap is measured between consecutive
		/// updates.
		/// </summary>
		private void CheckVehicleInspection(double delayThreshold)
		{
			// show inspection view
			if (EnvDelayInSecs >= delayThreshold)
			{
				OnShowInspectionView();
			}
			lastEnvMsgUtcTime = Clock.UtcNow;
		}

		private void OnShowInspectionView()
		{
			if (ShowInspectionView != null)
			{
				ShowInspectionView();
			}
		}

		public bool IsShowingInspectionView { get; set; }
	}
}
