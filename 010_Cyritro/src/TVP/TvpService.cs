/*
 * Provides a service whose Enabled state depends on a stored option and on whether any .mp4 files
 * exist under the root folder or the SD card. Settings load from tvp.smdp at construction, with
 * this object registered as the handler for message 54. ParseMessage raises a popup whenever a
 * parsed message modifies the settings. Start launches a background scan that records whether
 * content exists. GetVideoFiles lists matching files from both locations.
 */
using System;
using Evteza;
using System.IO;
using Evteza.Text.Smdp;
using System.Linq;
using Evteza.Diagnostics;
using Cyritro.Data;
using Evteza.IO;
using System.Threading.Tasks;

namespace Cyritro.TVP
{
    public class TvpService : SM54Message, IService, ITvpService
    {
        // notify when enabled changed
        public const string ENABLED_CHANGED_POPUP = "tvp.setting.changed";

        internal readonly SettingStorage settingStorage;

        internal readonly IPopupService PopupService;

        internal readonly IFileSystemHelper fileSystemHelper;

        #region IService properties and methods {{
        /// <summary>
        /// Always_Enabled wins outright. Conditional_Enabled calls hasConent, so each read of this
        /// property scans both storage locations.
        /// </summary>
        public virtual bool Enabled
        {
            get {
                return EnabledOption == TvpEnableOption.Always_Enabled || 
                    (EnabledOption == TvpEnableOption.Conditional_Enabled && hasConent());
            }
        }

        public string Name { get { return "TVP"; } }
        public int Order { get { return 1000; } }
        #endregion IService properties and methods }}

        /// <summary>
        /// Creates the setting storage and loads it.
        /// </summary>
        /// <param name="fileSystemHelper">Injected File system helper service.</param>
        public TvpService(IPopupService popupService, IFileSystemHelper fileSystemHelper)
		{
            PopupService = popupService;
            this.fileSystemHelper = fileSystemHelper;
            var configDir = RuntimeEnvironment.This.GetConfigFilePath("tvp.smdp");
            settingStorage = new SettingStorage (configDir);
			// smdp handler
			settingStorage.AddHandler(54, this);
            // load 
            settingStorage.Load();
        }

        /// <summary>
        /// Written by the background task started in ScanForFiles.
        /// </summary>
        private bool hasContent = false;

        #region IService methods {{
        public void Start()
        {
            ScanForFiles();
        }

        public void Stop()
        {
            // do nothing.
        }
        #endregion IService methods }}

        public override void ParseMessage(string msgType, SmdpMessage smdp)
        {
            base.ParseMessage(msgType, smdp);
            // Modified is checked after the base parse, so the popup follows only messages that
            // changed the settings.
            if (Modified)
            {
                // Notify
                PopupService.Popup(ENABLED_CHANGED_POPUP, (bool) true);
            }
        }

        #region Media scan {{

        /// <summary>
        /// ORs the results for the root folder and the SD card, skipping the card when its path is
        /// empty. Returns true if any *.mp4 exists at any depth.
        /// </summary>
        internal bool hasConent()
        {
            var hasContent = false;
            // internal storage
            var path = RuntimeEnvironment.This.RootFolder;
            var filter = "*.mp4";
            hasContent |= checkFolderExistsAndContainsFilesOfType(path, filter);

            // sdcard
            path = fileSystemHelper.GetSDCardPath();
            if (!String.IsNullOrEmpty(path)) {
                hasContent |= checkFolderExistsAndContainsFilesOfType(path, filter);
            }
            return hasContent;
        }

        private bool checkFolderExistsAndContainsFilesOfType(string path, string filter)
        {
            var hasContent = false;
            if (!String.IsNullOrEmpty(path)) {
                var di = new DirectoryInfo(path);
                // The search recurses into subfolders, and a missing folder yields false.
                if (di.Exists && di.GetFiles(filter, SearchOption.AllDirectories).Any()) {
                    hasContent = true;
                }
            }
            return hasContent;
        }

        private string[] checkFolderExistsAndGetFilesOfType(string path, string filter)
        {
            if (!String.IsNullOrEmpty(path)) {
                var di = new DirectoryInfo(path);
                if (di.Exists) {
                    return di.GetFiles(filter, SearchOption.AllDirectories).Select(x => x.FullName).ToArray();
                }
            }
            // A missing folder or empty path yields an empty array, so callers can AddRange it
            // directly.
            return new string[0];
        }

        public void ScanForFiles()
        {
            // The scan runs on a task, so Start returns at once and hasContent is set when the
            // task finishes.
            Task task = new Task(() => {
                hasContent = hasConent();
                return;
            });
            task.Start();
        }

        /// <summary>
        /// Returns full paths, with root-folder files first and SD-card files after them.
        /// </summary>
        public string[] GetVideoFiles()
        {
            var list = new System.Collections.Generic.List<string>();
            // internal storage
            var path = RuntimeEnvironment.This.RootFolder;
            var filter = "*.mp4";
            list.AddRange(checkFolderExistsAndGetFilesOfType(path, filter));

            // sdcard
            path = fileSystemHelper.GetSDCardPath();
            if (!String.IsNullOrEmpty(path)) {
                list.AddRange(checkFolderExistsAndGetFilesOfType(path, filter));
            }
            return list.ToArray();
        }
        #endregion Media scan }}
    }
}
