/*
 * Contract for updating the app: holds SM57 settings, checks for and downloads an update, reports
 * whether an APK is already stored locally, and installs an APK by name. The enum lists when
 * update notices apply.
 */
using Android.OS;
using Android.App;
using Android.Widget;
using Android.Views;
using Cyritro.Service.Otap;

namespace Cyritro.Presentation.UpdateApp
{
    public interface IUpdatePlugin
    {
        SM57Message SM57Settings { get; set; }
        void UpdateApplication();
        bool UpgradeAPKExistsLocally();
        bool CheckAndDownloadUpdate(bool isServerInitiated);
        void InstallApk(string apkName);
    }

    public enum UpdateAppNotificationOptions { None, OnIgnOff, AutoAtIgnOff, AutoOnResume };
}
