/*
 * Exercises the diagnostic, OTAP download, SFTP upload and twilight services against the Evteza
 * test environment. Each test reads the SMDP messages that Env records as sent, or feeds messages
 * in through Env.Receive and Env.ReceiveBinary. The three services sit in static fields and are
 * built by the first test instance, after a DeviceInfo with serial SN1 is registered, so later
 * tests reuse them and the shared service container. Tests that swap a shared service or setting
 * put the old one back in a finally block.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Cyritro.Service.Diagnostic;
using Cyritro.Service.Otap;
using Cyritro.Sftp;
using Cyritro.Theme;
using Evteza;
using Evteza.Text.Smdp;
using ICSharpCode.SharpZipLib.Zip;
using Xunit;

namespace Cyritro.Tests.Services
{
	/// <summary>
	/// Tests in one xUnit collection don't run in parallel with each other, which matters because
	/// all of these share static services and the global Env.
	/// </summary>
	[Collection("Evteza")]
	public class UnitServicesTests
	{
		static DiagnosticService diagnostics;
		static OtapClient otap;
		static SftpService sftp;

		public UnitServicesTests()
		{
			Env.Init();
			var gps = Env.Gps;
			// xUnit builds a new instance for every test, so this null check limits service
			// creation to the first one; the device info is registered first, and the ED test
			// later finds its serial SN1 in field 7.
			if (diagnostics == null)
			{
				ServiceContainer.AddService(new DeviceInfo { DeviceSerial = "SN1" });
				diagnostics = new DiagnosticService();
				otap = new OtapClient();
				sftp = new SftpService();
			}
			// Reset on every test; the diagnostic test expects this value back in field 8 of the
			// ED message.
			StateService.This.Find<StringState>("avlid.state").Value = "A42";
		}

		[Fact]
		public void DiagnosticEvent_CarriesReasonPositionCounterAndData()
		{
			Env.Fix(10);

			diagnostics.Send(DiagnosticMessage.EventReasonEnum.PowerSupplyConnected, 3, new[] { "x" }, "on battery");

			// Single fails if the send produced no ED message, or more than one.
			var ed = SmdpMessage.Parse(Env.SentOf("ED").Single().Text);
			Assert.Equal("0", ed.Destination);
			Assert.Equal(new[] { "5", "SN1", "A42", "45.50000", "-73.60000", "19.0", "3", "on battery", "x" },
				new[] { ed[4], ed[7], ed[8], ed[12], ed[13], ed[15], ed[17], ed[18], ed[19] });
		}

		[Fact]
		public void FeatureSwitchedOff_IsReportedAsMissing()
		{
			var dvir = StateService.This.Find<IntState>("diag.config.state.dvir");
			dvir.Value = 1;
			Assert.Empty(Env.SentOf("ED"));

			dvir.Value = 0;

			var ed = SmdpMessage.Parse(Env.SentOf("ED").Single().Text);
			Assert.Equal("9", ed[4]);
			// The last three fields name the feature, then carry 1 and 0 in the order the state
			// held them; setting 1 alone sent nothing.
			Assert.Equal(new[] { "Dvir", "1", "0" }, ed.Fields.Skip(ed.Count - 3));
		}

		static string Md5(byte[] data)
		{
			// BitConverter yields text like "AB-CD"; removing the dashes gives "ABCD", the
			// uppercase hex form the first OTAP block carries as its checksum.
			return BitConverter.ToString(MD5.Create().ComputeHash(data)).Replace("-", string.Empty);
		}

		[Fact]
		public void OtapDownload_WritesTheBlocksInOrderAndChecksTheSum()
		{
			// 300 bytes whose values wrap from 255 back to 0, so the payload is binary rather than
			// text.
			var part1 = Enumerable.Range(0, 300).Select(i => (byte)i).ToArray();
			var part2 = Encoding.ASCII.GetBytes("$tail,*\r\n");
			var whole = part1.Concat(part2).ToArray();

			// The first binary message carries the file name, the MD5 of the whole file and a
			// trailing 0; the data arrives in the messages after it.
			Assert.True(Env.ReceiveBinary("3,0,1,B,100,0,1", Encoding.ASCII.GetBytes("fw.zip," + Md5(whole) + ",0")).Success);
			Assert.True(Env.ReceiveBinary("3,0,2,B,100,1,2", part1).Success);
			// A repeated block is dropped; a gap is refused.
			Assert.True(Env.ReceiveBinary("3,0,3,B,100,1,2", part1).Success);
			Assert.False(Env.ReceiveBinary("3,0,4,B,100,3,2", part2).Success);
			// After this last block the file must equal whole byte for byte, which also shows that
			// the repeated part1 was not appended twice.
			Assert.True(Env.ReceiveBinary("3,0,5,B,100,2,3", part2).Success);

			Assert.Equal(whole, File.ReadAllBytes(Path.Combine(otap.DownloadFolder, "fw.zip")));
			Assert.Contains(Env.Popups.Raised, p => p.Item1 == "otap.complete");
			Assert.False(File.Exists(otap.OtapStateFile));
		}

		[Fact]
		public void OtapDownload_RefusesANameOutsideTheDownloadFolder()
		{
			// A name using .. that would leave DownloadFolder is answered with IncorrectValue.
			Assert.Equal(SmdpMessage.AckReason.IncorrectValue,
				Env.ReceiveBinary("3,0,6,B,100,0,1", Encoding.ASCII.GetBytes("../evil.zip,00")).Reason);
		}

		[Fact]
		public void UpdateNotice_WithAnUnreadableVersion_IsRefusedAndTheNextStartStillReadsTheSettings()
		{
			// DeviceInfo is shared through the service container, so its version is restored in
			// finally for the other tests.
			var device = ServiceContainer.GetService<DeviceInfo>();
			var version = device.Version;
			device.Version = "5.1.0";
			try
			{
				// Built once before and once after the refused notice; the second construction
				// must not throw, and that is how the test checks the settings can still be read.
				new UFMessage();
				Assert.Equal(SmdpMessage.AckReason.IncorrectValue, Env.Receive("3,0,7,UF,5.2.0-beta,http://updates/app.apk").Reason);

				new UFMessage();
			}
			finally
			{
				device.Version = version;
			}
		}

		[Fact]
		public void SftpUpload_SendsTheZipInNumberedPacketsOneAckAtATime()
		{
			// 1300 random bytes from a fixed seed; random data barely compresses, so the zip stays
			// larger than one 512-byte packet.
			var log = new byte[1300];
			new Random(7).NextBytes(log);
			File.WriteAllBytes(RuntimeEnvironment.This.GetPath("logs", "debug.log"), log);
			var schedule = ServiceContainer.GetService<IScheduleTaskService>();
			// A ScheduleTaskService replaces the registered one only while the command runs, and
			// SpinUntil waits up to 5000 ms for the first B packet.
			var ticking = new ScheduleTaskService(20);
			ServiceContainer.AddService<IScheduleTaskService>(ticking);
			try
			{
				Env.Receive("3,0,90,ft,1,0");
				Assert.True(System.Threading.SpinWait.SpinUntil(() => Env.SentOf("B").Count == 1, 5000));
			}
			finally
			{
				ticking.Stop();
				ServiceContainer.AddService(schedule);
			}

			var zip = new MemoryStream();
			// Each pass checks that packet i has app 103 and package id i, appends its payload and
			// acknowledges it through Delivered. The loop stops when an acknowledgement produced
			// no new packet, so each packet is sent only after the previous one was delivered.
			for (int i = 0; ; i++)
			{
				var sent = Env.SentOf("B");
				if (sent.Count == i) break;
				var packet = Env.Scan(sent[i].Packet);
				Assert.Equal(103, packet.AppId);
				Assert.Equal(i.ToString(), packet.PackageId);
				zip.Write(packet.Payload, 0, packet.Payload.Length);
				sent[i].Delivered(sent[i]);
			}

			// A 1100-byte zip, for example, gives 1100 / 512 = 2, plus one, for 3 packets.
			Assert.Equal(zip.Length / 512 + 1, Env.SentOf("B").Count);
			zip.Position = 0;
			using (var file = new ZipFile(zip))
			{
				var entry = file.GetEntry("debug.log");
				var content = new MemoryStream();
				file.GetInputStream(entry).CopyTo(content);
				Assert.Equal(log, content.ToArray());
			}
		}

		[Fact]
		public void SftpUpload_RefusesAPathOutsideTheRoot()
		{
			// A target path that climbs out of the root with .. must not start an upload, so no B
			// packet goes out.
			Env.Receive("3,0,91,ft,1,0,../../outside.zip");

			Assert.Empty(Env.SentOf("B"));
		}

		static long Millis(DateTime utc)
		{
			return DateTimeHelper.GetTimeMillis(utc);
		}

		[Fact]
		public void Twilight_MontrealInJune()
		{
			var calc = new TwilightCalculator();

			Assert.False(calc.CalculateTwilight(Millis(new DateTime(2024, 6, 21, 16, 0, 0, DateTimeKind.Utc)), 45.5, -73.6));
			// mSunrise and mSunset are in milliseconds; dividing by 1000 gives the seconds that
			// GetDateTime takes.
			var dawn = DateTimeHelper.GetDateTime((long)calc.mSunrise / 1000);
			var dusk = DateTimeHelper.GetDateTime((long)calc.mSunset / 1000);
			// The bounds are UTC times, so dusk falls after midnight on the next date.
			Assert.InRange(dawn, new DateTime(2024, 6, 21, 8, 27, 0), new DateTime(2024, 6, 21, 8, 47, 0));
			Assert.InRange(dusk, new DateTime(2024, 6, 22, 1, 15, 0), new DateTime(2024, 6, 22, 1, 35, 0));
			Assert.True(calc.TestNight(Millis(new DateTime(2024, 6, 21, 6, 0, 0, DateTimeKind.Utc))));
		}

		[Fact]
		public void Twilight_PolarDayAndNight()
		{
			var calc = new TwilightCalculator();

			// At 80 degrees north the sun stays up on 21 June, which gives false with mSunrise set
			// to -1; on 21 December it stays down, which gives true.
			Assert.False(calc.CalculateTwilight(Millis(new DateTime(2024, 6, 21, 0, 0, 0, DateTimeKind.Utc)), 80, 15));
			Assert.Equal(-1, calc.mSunrise);
			Assert.True(calc.CalculateTwilight(Millis(new DateTime(2024, 12, 21, 12, 0, 0, DateTimeKind.Utc)), 80, 15));
		}

		[Fact]
		public void TwilightService_FollowsTheGpsAndKeepsTheTimes()
		{
			Env.Fix(0);
			bool? night = null;
			var service = new TwilightService(n => night = n);

			var isNight = service.CheckNightTime();

			var now = DateTime.Now;
			// The answer must match the current clock against the service's own Sunrise and
			// Sunset, and Sunrise must be saved in ISO form under Theme/Sunrise.
			Assert.Equal(!(service.Sunrise < now && now < service.Sunset), isNight);
			Assert.True(service.Initialized);
			var theme = RuntimeEnvironment.This.Config["Theme"];
			Assert.Equal(service.Sunrise, DateTimeHelper.ParseIsoTime(theme.GetValue("Sunrise", ""), false));
		}
	}
}
