/*
 * Exercises the on-disk settings stores. IniFile and AutoIniFile use a sectioned key=value format,
 * and XmlSettingFile holds plain values plus IXmlSetting sections. Each test instance gets its own
 * temporary directory, which the constructor creates and Dispose deletes with its contents.
 */
using System;
using System.IO;
using Evteza;
using Evteza.IO;
using Evteza.Xml;
using Xunit;

namespace Cyritro.Tests.EvtezaTests
{
	[Collection("Evteza")]
	public class SettingsTests : IDisposable
	{
		readonly string dir = Path.Combine(Path.GetTempPath(), "evteza-" + Guid.NewGuid().ToString("N"));

		public SettingsTests()
		{
			Directory.CreateDirectory(dir);
		}

		public void Dispose()
		{
			Directory.Delete(dir, true);
		}

		[Fact]
		public void IniFile_SavesAndReloadsSections()
		{
			var path = Path.Combine(dir, "mnav.txt");
			var ini = new IniFile();
			// Loading a path that does not exist yet leaves an empty file object, and Save then
			// creates the file.
			ini.Load(path);
			ini.SetValue("devid", 40);
			ini["Qube"].SetValue("IpAddr", "127.0.0.1");
			ini["Qube"].SetBool("Auto", true);
			ini.Save();

			var back = new IniFile();
			back.Load(path);

			Assert.Equal(40, back.GetInt("devid", 0));
			Assert.Equal("127.0.0.1", back["Qube"].GetValue("IpAddr"));
			Assert.True(back["Qube"].GetBool("Auto", false));
			Assert.False(back.Modified);
		}

		[Fact]
		public void IniFile_SkipsCommentsAndBadSections()
		{
			var path = Path.Combine(dir, "rules.ini");
			File.WriteAllText(path, "# note\r\n[Main]\r\n  a = b=c \r\n; x=0\r\n[bad\r\nx=1\r\n[S]\r\ny=2\r\nnovalue\r\n");
			var ini = new IniFile();
			ini.Load(path);

			// Comment lines, the unclosed [bad header and the line without '=' add no keys. A
			// value is trimmed and split only at its first '=', so "b=c" stays whole and GetInt
			// falls back to 7.
			Assert.Equal("b=c", ini.GetValue("a"));
			Assert.Equal("2", ini["S"].GetValue("y"));
			Assert.False(ini.ContainsSector("bad"));
			Assert.Single(ini.MainSector);
			Assert.Single(ini["S"]);
			Assert.Equal(7, ini.GetInt("a", 7));
		}

		[Fact]
		public void AutoIniFile_SavesByItselfAfterAChange()
		{
			var path = Path.Combine(dir, "auto.ini");
			var schedule = new ScheduleTaskService(50);
			ServiceContainer.AddService<IScheduleTaskService>(schedule);
			try
			{
				var ini = new AutoIniFile("test", 2);
				ini.Load(path);
				ini.SetValue("k", "v");

				Assert.True(ini.Modified);
				// WaitFor polls until the automatic save has written the file and cleared
				// Modified.
				Assert.True(Sentences.WaitFor(() => File.Exists(path) && !ini.Modified));
				var back = new IniFile();
				back.Load(path);
				Assert.Equal("v", back.GetValue("k"));
			}
			finally
			{
				schedule.Stop();
				// Registering null replaces the scheduler in the shared container for later tests.
				ServiceContainer.AddService<IScheduleTaskService>(null);
			}
		}

		class Section : IXmlSetting
		{
			public string Value;
			public bool Completed;

			public void Load(XmlParser xml) { Value = xml["value"]; }

			public void Save(XmlParser xml)
			{
				xml.StartElement("qube");
				xml.Write("value", Value);
				xml.EndElement();
			}

			public void LoadCompletion() { Completed = true; }
		}

		[Fact]
		public void XmlSetting_WritesAndReadsValuesAndSections()
		{
			var path = Path.Combine(dir, "settings.xml");
			var file = new XmlSettingFile("app", path);
			file.SetValue("devid", 40);
			file.SetValue("sound", true);
			file.Add("qube", new Section { Value = "127.0.0.1" });
			file.Save();

			var back = new XmlSettingFile("app", path);
			var section = new Section();
			// The section is added before Load so that Load can hand it the saved qube element and
			// then call LoadCompletion.
			back.Add("qube", section);
			back.Load();

			var sound = false;
			Assert.Equal("40", back["devid"]);
			Assert.True(back.GetBool("sound", ref sound));
			Assert.True(sound);
			Assert.Null(back["missing"]);
			Assert.Equal("127.0.0.1", section.Value);
			Assert.True(section.Completed);
			Assert.False(back.Modified);
		}

		[Fact]
		public void XmlSetting_SavesOnlyAfterAChange()
		{
			var path = Path.Combine(dir, "unchanged.xml");
			var file = new XmlSettingFile("app", path);
			// Setting an empty value on a new file does not count as a change, so Save writes
			// nothing, and GetBool then returns false and leaves sound unchanged.
			file.SetValue("empty", "");
			file.Save();

			Assert.False(File.Exists(path));
			var sound = true;
			Assert.False(file.GetBool("empty", ref sound));
			Assert.True(sound);
		}
	}
}
