/*
 * Stores a flat key/value app-settings table and a set of named IXmlSetting sections in one XML
 * file. Load expects a settings root whose first child is the appsettings block. It passes every
 * following element whose name matches a registered section to that section's Load, then calls
 * LoadCompletion on every section, so sections must be added before Load. Save writes the same
 * layout back, but only while Modified is set, and both Load and Save leave Modified false.
 */
using System;
using Evteza.Diagnostics;

namespace Evteza.Xml
{
    /// <summary>
    /// XMLの設定のデータファイル
    /// </summary>
    public class XmlSettingFile
    {
        string xmlFile;
        bool modified = false;
        System.Collections.Generic.Dictionary<string, IXmlSetting> settingExecutor =
            new System.Collections.Generic.Dictionary<string, IXmlSetting>();
        System.Collections.Generic.Dictionary<string, string> appSettings =
            new System.Collections.Generic.Dictionary<string, string>();

        string name = "XmlSetting";

        public XmlSettingFile(string name, string xmlFile)
        {
            this.name = name;
            this.xmlFile = xmlFile;
        }

        public bool Modified
        {
            get
            {
                return modified;
            }
            set
            {
                modified = value;
            }
        }

        public string this[string key]
        {
            get
            {
                if (appSettings.ContainsKey(key))
                    return appSettings[key];
                return null;
            }
        }

        public void SetValue(string key, string value)
        {
            // Null or empty keys and values are ignored, so a setting cannot be set to an empty
            // string. Any accepted write marks the file modified.
            if (string.IsNullOrEmpty(key) || string.IsNullOrEmpty(value))
                return;
            if (appSettings.ContainsKey(key))
                appSettings[key] = value;
            else
                appSettings.Add(key, value);
            modified = true;
        }

        public void SetValue(string key, int value)
        {
            SetValue(key, value.ToString());
        }

        public void SetValue(string key, bool value)
        {
            SetValue(key, value ? "1" : "0");
        }

        public bool GetBool(string name, ref bool state)
        {
            bool ret = false;
            try
            {
                string str;
                str = this[name];
                // A missing or empty value returns false and leaves state unchanged. Any stored
                // text other than "1" sets state to false and returns true.
                if (string.IsNullOrEmpty(str)) return false;
                state = str == "1";
                ret = true;
            }
            catch (Exception)
            {
            }
            return ret;
        }

        /// <summary>
        /// 登録処理
        /// </summary>
        /// <param name="name"></param>
        /// <param name="xmlSetting"></param>
        public void Add(string name, IXmlSetting xmlSetting)
        {
            // The first registration of a name wins, and later ones are only logged.
            if (settingExecutor.ContainsKey(name))
            {
                Logger.Debug(this, $"the key {name} is duplicated");
                return;
            }
            settingExecutor.Add(name, xmlSetting);
        }

        public void Load()
        {
            var xml = new XmlParser(this.xmlFile);
            if (xml.Begin())
            {
                try
                {
                    if (xml.NextElement() && xml.Name == "settings")
                    {
                        LoadAppSettings(xml);
                        while (xml.NextElement())
                        {
                            try
                            {
                                // Elements with no registered section are skipped. An exception
                                // from one section is logged without stopping the remaining
                                // elements.
                                if (settingExecutor.ContainsKey(xml.Name))
                                    settingExecutor[xml.Name].Load(xml);
                            }
                            catch (Exception ex)
                            {
                                Logger.Error(this, ex);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logger.Error(this, ex);
                }
                finally
                {
                    xml.End();
                    // Clearing Modified here means values read from the file do not count as
                    // changes, and it also drops any flag set by SetValue before Load.
                    this.Modified = false;
                }
            }
            // Runs even when the file could not be opened. An exception from one section's
            // LoadCompletion is swallowed and skips the sections after it.
            try
            {
                foreach (var setting in settingExecutor.Values)
                {
                    setting.LoadCompletion();
                }
            } catch
            {

            }
        }

        private void LoadAppSettings(XmlParser xml)
        {
            if (xml.NextElement() && xml.Name == "appsettings")
            {
                // The table is replaced only when an appsettings element is present; otherwise
                // earlier values stay.
                appSettings.Clear();
                // A missing or non-numeric count throws. Load's outer catch logs it, so no
                // sections are loaded.
                int count = int.Parse(xml["count"]);
                for (int i = 0; i < count; i++)
                {
                    // Exactly count elements are consumed. One that is not a pair is skipped, and
                    // a repeated key makes Add throw.
                    if (xml.NextElement() && xml.Name == "pair")
                    {
                        appSettings.Add(xml["key"], xml["value"]);
                    }
                }
            }
        }

        private void SaveAppSettings(XmlParser xml)
        {
            xml.XmlDataWriter.WriteStartElement("appsettings");
            // Writes the count before the pairs, matching what LoadAppSettings reads.
            xml.Write("count", appSettings.Count.ToString());
            foreach (var key in appSettings.Keys)
            {
                xml.XmlDataWriter.WriteStartElement("pair");
                xml.Write("key", key);
                xml.Write("value", appSettings[key]);
                xml.XmlDataWriter.WriteEndElement();
            }
            xml.XmlDataWriter.WriteEndElement();
        }

        public void Save()
        {
            if (!this.Modified)
                return;
            Logger.Debug(this, $"Save {name} States");
            try
            {
                var xml = new XmlParser(this.xmlFile, XmlDataDirect.Out);
                if (xml.Begin())
                {
                    xml.XmlDataWriter.WriteStartElement("settings");
                    xml.Write("name", this.name);
                    SaveAppSettings(xml);

                    foreach (var setting in settingExecutor.Values)
                        setting.Save(xml);

                    xml.XmlDataWriter.WriteEndElement();
                    xml.End();
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                // Modified is cleared even if the file could not be opened or writing threw, and
                // such exceptions are swallowed. A later Save therefore writes nothing until
                // something is modified again.
                Modified = false;
            }
        }
    }
}
