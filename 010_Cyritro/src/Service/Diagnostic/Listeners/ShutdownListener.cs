/*
 * Saves an unhandled-exception diagnostic to a file and sends it on the next Start. When the app
 * domain raises an unhandled exception, a message with the AppShutdown reason is built and its
 * body is written under the bugs folder. Start checks for that file, sends its text, and deletes
 * it. CheckSendEvent is overridden, so the only condition for sending is that the file exists.
 */
using System;
using System.IO;
using Evteza;
using Evteza.Diagnostics;
using Evteza.IO;
using Evteza.Text.Smdp;

namespace Cyritro.Service.Diagnostic.Listeners
{
	public class ShutdownListener : BaseListener
	{
		public ShutdownListener (DiagnosticService diagnosticService, IniFile config)
				 : base (diagnosticService, config)
		{
			TAG = "DiagnosticShutdownListener";
		}
		public override void Start ()
		{
			base.Start ();			
			CheckSendEvent ();

			AppDomain.CurrentDomain.UnhandledException += OnUnhandledException;
		}
		public override void Stop ()
		{
			base.Stop ();	
			AppDomain.CurrentDomain.UnhandledException -= OnUnhandledException;
		}
		void OnUnhandledException (object sender, UnhandledExceptionEventArgs e)
		{
			HandleUncaughtException (e);
		}
		#region BaseListener
		internal string ShutdownFilePath {
			get {
				return RuntimeEnvironment.This.GetPath ("bugs", ShutdownDiagnosticFile);
			}
		}
		const string ShutdownDiagnosticFile = "ShutdownDiagnostic.txt";
		void HandleUncaughtException (UnhandledExceptionEventArgs e)
		{			
			// The counter is forced to 1 and saved to the INI before the message is built, so the
			// saved message always carries count 1.
			EventCounter = 1;
			ListenerIniSector.SetInt (EventCountIniKey, EventCounter);

			try {
				var message =
						this.DiagnosticService.CreateMessageInstance (DiagnosticMessage.EventReasonEnum.AppShutdown, EventCounter, CreateInfoObject (e));
				// Errors while building or writing are swallowed, which leaves no file and nothing
				// to send on the next Start.
				File.WriteAllText (ShutdownFilePath, message.MessageBody);
			} catch { }

			Reset ();
		}

		protected override void CheckSendEvent (string[] extra = null, object data = null)
		{
			// This replaces the base gate: sending depends only on whether a saved shutdown file
			// exists.
			if (File.Exists (ShutdownFilePath)) {
				SendEvent ();
			}
		}

		#endregion

		#region implemented abstract members of BaseListener

		protected override void SendEvent (string[] extra = null, object data = null)
		{
			try {
				var filepath = ShutdownFilePath;
				var messageText = File.ReadAllText (filepath);
				// The body is cut before the EventUTC field, and the -4 also drops the four
				// characters before that name. If the name is absent, IndexOf returns -1,
				// Substring throws on a length of -5, and the catch leaves the file in place.
				var evokeUTCPos = messageText.IndexOf ("EventUTC");

				var messageBase = SmdpBroker.To (messageText.Substring (0, evokeUTCPos - 4), 0, 1, "ED");
				messageBase.Send ();

				// The file is deleted only after Send returns, so any failure before this point
				// keeps it for the next Start.
				File.Delete (filepath);
			} catch { }
		}

		ShutdownListenerInfoObject CreateInfoObject (System.UnhandledExceptionEventArgs e)
		{
			var info = new ShutdownListenerInfoObject ();
			// The exception object's ToString text is stored; for an Exception, this includes its
			// type, message and stack trace.
			info.Exception = e.ExceptionObject.ToString ();
			return info;
		}

		
		protected class ShutdownListenerInfoObject: DiagnosticInfoObject
		{
			public Object Exception{ get; set; }
		}

		#endregion
	}
}
