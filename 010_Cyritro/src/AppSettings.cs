/*
 * Creates one application-wide settings object in the static constructor. It is loaded from
 * Config/mnav.xml under the runtime root folder and exposed through This.
 */
using System.IO;
using Evteza.Xml;

namespace Cyritro
{
    public sealed class AppSettings : XmlSettingFile
    {
        /// <summary>
        /// AppSettings instance.
        /// </summary>
        public static readonly AppSettings This;

        static AppSettings()
        {
            var file = Path.Combine(RuntimeEnvironment.This.RootFolder, "Config", "mnav.xml");
            This = new AppSettings(file);
        }

        private AppSettings(string file)
            : base("AppSettings", file)
        {}
    }
}
