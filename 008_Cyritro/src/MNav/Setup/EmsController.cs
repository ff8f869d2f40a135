/*
 * Builds every EMS setup object and registers each with a SettingStorage under its numeric message
 * type. It then loads saved settings from the ems.smdp config file, so each stored record is
 * routed to its handler. Setups that need one another, such as activation and data update, reach
 * each other through this controller's public fields. After loading, if EMS is active in either
 * form, the data request is sent. loadSettings and saveSettings simply rerun the storage load and
 * save.
 */
using Android.Content;

using Evteza.IO;
using Evteza.Text.Smdp;

namespace Cyritro.MNav.Setup
{
    public class EmsController
    {
        /// <summary>
        /// These message type numbers serve both as storage handler keys and as the first value
        /// each setup writes in its serialised form.
        /// </summary>
        internal class MessageType
        {
            public const int ACTIVATION = 25;
            public const int SET_DASHBOARD_SCREEN = 26;
            public const int DASH_BOARD_SCREEN_LAYOUT = 27;
            public const int REPORT_SCREEN_ACTIVATION = 28;
            public const int DATA_UPDATE_PERIOD = 29;
            public const int DIAGNOSTIC_SCREEN_ACTIVATION = 30;
            public const int LAYOUT_UI_CONFIGURATION = 42;
            public const int DCU_TOOL_CONFIGURATION = 43;
        }

        private Context mContext;

        public EmsActivationSetup emsActivation;
        public EmsDashboardScreenSetup dashscreenScreen;
        public EmsScreenLayoutSetup layoutMessage;
        public EmsReportActivationSetup reportActive;
        public EmsDataUpdateSetup dataUpdate;
        public EmsDiagnosticActivationSetup diagnosticActive;
        public EmsLayoutConfigurationActivationSetup layoutUISetupActive;
        public DcuConfigurationActivationSetup dcuToolSetupActive;

        internal readonly SettingStorage settingStorage;

        private bool DEBUG = true;

        public EmsController(Context context)
        {

            mContext = context;
            // Setups given this controller keep the reference and read its other fields later, in
            // their message handling, not while being constructed.
            emsActivation = new EmsActivationSetup(this, mContext);
            dashscreenScreen = new EmsDashboardScreenSetup(mContext);
            dataUpdate = new EmsDataUpdateSetup(this, mContext);
            layoutMessage = new EmsScreenLayoutSetup(this, mContext);
            reportActive = new EmsReportActivationSetup(mContext);
            diagnosticActive = new EmsDiagnosticActivationSetup(mContext);
            layoutUISetupActive = new EmsLayoutConfigurationActivationSetup(mContext);
            dcuToolSetupActive = new DcuConfigurationActivationSetup(mContext);
            settingStorage = new SettingStorage(RuntimeEnvironment.This.GetConfigFilePath("ems.smdp"));
            settingStorage.AddHandler(MessageType.ACTIVATION, emsActivation);
            settingStorage.AddHandler(MessageType.SET_DASHBOARD_SCREEN, dashscreenScreen);
            settingStorage.AddHandler(MessageType.DASH_BOARD_SCREEN_LAYOUT, layoutMessage);
            settingStorage.AddHandler(MessageType.REPORT_SCREEN_ACTIVATION, reportActive);
            settingStorage.AddHandler(MessageType.DATA_UPDATE_PERIOD, dataUpdate);
            settingStorage.AddHandler(MessageType.DIAGNOSTIC_SCREEN_ACTIVATION, diagnosticActive);
            settingStorage.AddHandler(MessageType.LAYOUT_UI_CONFIGURATION, layoutUISetupActive);
            settingStorage.AddHandler(MessageType.DCU_TOOL_CONFIGURATION, dcuToolSetupActive);
            // Load runs only after every setup exists and is registered, because loaded records
            // can reach dataUpdate and layoutMessage through this controller.
            settingStorage.Load();
            // Covers the case where the shared activation state was already true before loading,
            // so no change-triggered request was sent during Load.
            if (emsActivation.IsEMSActivated || emsActivation.IsEMSBackGroundActivated)
            {
                dataUpdate.processDisplayDataRequestMessage(layoutMessage.ScreenCellArrayList);
            }
        }

        public virtual void loadSettings()
        {
            settingStorage.Load();
        }

        /// <summary>
        /// Writes through the same handlers, so each setup's convertToSmdpString output is what
        /// gets stored.
        /// </summary>
        public virtual void saveSettings()
        {
            settingStorage.Save();
        }

    }
}
