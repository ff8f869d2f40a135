using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.Content;
using Cyritro.MNav.EMS;
using Cyritro.MNav.Setup;
using Cyritro.Tests.Services;
using Evteza;
using Evteza.Text;
using Evteza.Text.Smdp;

namespace Cyritro.Tests.Ems
{
	class NotifyCount : INotify
	{
		public int Count;

		public void Notify() { Count++; }
	}

	/// <summary>
	/// The program's environment for the EMS and driver-feedback parts: a data folder, the popup and
	/// task services the engine registers, and outgoing SMDP caught at the gateway entry. Messages
	/// come in through the SMDP parser as the gateway hands them on.
	/// </summary>
	static class MNavEnv
	{
		public static readonly RecordingPopups Popups = new RecordingPopups();
		public static readonly List<SmdpOutMessage> Sent = new List<SmdpOutMessage>();
		// Ticks of an hour: no timer fires while a test runs.
		static readonly ScheduleTaskService tasks = new ScheduleTaskService(3600 * 1000);

		public static void Init(params string[] configFiles)
		{
			if (RuntimeEnvironment.This.RootFolder == null)
				RuntimeEnvironment.This.RootFolder = Path.Combine(Path.GetTempPath(), "cyritro-mnav-" + Guid.NewGuid().ToString("N"));
			foreach (var file in configFiles)
				File.Delete(RuntimeEnvironment.This.GetConfigFilePath(file));
			ServiceContainer.AddService<IPopupService>(Popups);
			ServiceContainer.AddService<IScheduleTaskService>(tasks);
			SmdpMessage.AllowSending = true;
			// As the engine runs: sequences are given at the gateway, so a message holds its body
			// until it is sent.
			SmdpHeader.DelaySequenceGeneration = true;
			SmdpBase.GatewayEntry = o => Sent.Add((SmdpOutMessage)o);
			Sent.Clear();
			Popups.Raised.Clear();
		}

		/// <summary>
		/// Puts back what the other tests of the collection build messages with.
		/// </summary>
		public static void Done()
		{
			SmdpHeader.DelaySequenceGeneration = false;
			SmdpBase.GatewayEntry = null;
		}

		public static readonly Context Context = new ContextWrapper(null);

		/// <summary>
		/// The controller as the EMS plugin creates it. The program holds one, so each test lets go
		/// of the handlers its controller and DCU service registered.
		/// </summary>
		public static EmsController NewController()
		{
			return new EmsController(Context);
		}

		public static void Release(EmsController ems, DcuService dcu = null)
		{
			var setups = new Dictionary<int, StatePersist>
			{
				{ 25, ems.emsActivation }, { 26, ems.dashscreenScreen }, { 27, ems.layoutMessage }, { 28, ems.reportActive },
				{ 29, ems.dataUpdate }, { 30, ems.diagnosticActive }, { 42, ems.layoutUISetupActive }, { 43, ems.dcuToolSetupActive },
			};
			foreach (var setup in setups)
				SmdpDispatcher.This["SM." + setup.Key].Handler -= setup.Value.ParseMessage;
			if (dcu != null)
				SmdpDispatcher.This["b"].Handler -= dcu.ParseMessage;
		}

		public static SmdpMessage Receive(string body)
		{
			var smdp = SmdpMessage.Parse(MessageHelper.ToNmeaMessage("{0}", body));
			SmdpParser.This.Parse(smdp);
			return smdp;
		}

		/// <summary>
		/// Fields from the message type on, for example "S,b,10,1,16" or "ES,7,3".
		/// </summary>
		public static List<string> SentBodies()
		{
			return Sent.Select(m => m.MessageType + "," + m.MessageBody).ToList();
		}
	}
}
