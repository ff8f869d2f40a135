/*
 * Routes the static Logger through LogTraceAction into a list of "kind:content" strings, so each
 * test can assert exactly what the LogMask let through. The tests cover the mask filter and the
 * remote SM 59 command that changes and reports the mask. Dispose puts back the action and mask
 * that were captured before the constructor ran.
 */
using System;
using System.Collections.Generic;
using Evteza.Diagnostics;
using Evteza.Text;
using Evteza.Text.Smdp;
using Xunit;

namespace Cyritro.Tests.EvtezaTests
{
	/// <summary>
	/// The shared collection keeps xUnit from running these tests in parallel with the other tests
	/// that rewrite the same static logger and gateway hooks.
	/// </summary>
	[Collection("Evteza")]
	public class LoggerTests : IDisposable
	{
		readonly List<string> lines = new List<string>();
		/// <summary>
		/// Field initializers run before the constructor body, so these hold the action and mask
		/// that were in force before the constructor replaces the action.
		/// </summary>
		readonly Action<LogKind, string, string> oldTrace = Logger.LogTraceAction;
		readonly LogMask oldMask = Logger.LogMask;

		public LoggerTests()
		{
			Logger.LogTraceAction = (kind, tag, content) => { lock (lines) lines.Add(kind + ":" + content); };
		}

		public void Dispose()
		{
			Logger.LogTraceAction = oldTrace;
			Logger.LogMask = oldMask;
		}

		[Fact]
		public void Mask_GatesDebugTraceAndGroups()
		{
			Logger.LogMask = LogMask.Log01;
			Logger.Debug("t", "hidden");
			Logger.Trace("t", "hidden");
			// A combined mask logs only when all of its bits are enabled, so Log01 alone blocks
			// this line but lets the Log01-only line below through as a Debug entry.
			Logger.Log(this, LogMask.Log01 | LogMask.Log02, "hidden");
			Logger.Warn("t", "warn");
			Logger.Log(this, LogMask.Log01, "group");

			Logger.LogMask |= LogMask.Debug;
			// Extra arguments are appended after the content, which gives "a |1".
			Logger.Debug("t", "a", 1);

			Assert.Equal(new[] { "Warning:warn", "Debug:group", "Debug:a |1" }, lines);
		}

		[Fact]
		public void RemoteCommand_SwitchesMasksAndReportsThem()
		{
			Logger.LogMask = LogMask.Log02;
			var config = LoggerConfiguration.This;

			SmdpParser.This.Parse(SmdpMessage.Parse(MessageHelper.ToNmeaMessage("1,0,5,SM,59,Log01-Log03  Debug Log03-Log01 nothing,Log02")));

			Assert.Equal(LogMask.Log01 | LogMask.Log03 | LogMask.Debug, Logger.LogMask);
			var replies = new List<object>();
			var entry = SmdpBase.GatewayEntry;
			SmdpBase.GatewayEntry = replies.Add;
			try
			{
				SmdpParser.This.Parse(SmdpMessage.Parse(MessageHelper.ToNmeaMessage("1,0,6,Q,SM,59")));
			}
			finally
			{
				SmdpBase.GatewayEntry = entry;
			}
			// The reply is addressed back from 1 to 0 and carries the current mask as its fifth
			// field.
			var reply = SmdpMessage.Parse(((SmdpOutMessage)Assert.Single(replies)).Text);
			Assert.Equal(new[] { "0", "1", "SM", "59", "00000501" }, new[] { reply.Destination, reply.Source, reply.MessageType, reply[4], reply[5] });
		}

		[Fact]
		public void RemoteCommand_WithoutFieldsIsRejected()
		{
			var config = LoggerConfiguration.This;
			var smdp = SmdpMessage.Parse(MessageHelper.ToNmeaMessage("1,0,7,SM,59"));

			SmdpParser.This.Parse(smdp);

			Assert.Equal(SmdpMessage.AckReason.InvalidParameter, smdp.Reason);
		}
	}
}
