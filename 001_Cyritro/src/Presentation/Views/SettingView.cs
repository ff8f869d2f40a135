/*
 * Builds the settings screen and chooses the device channel that the app sends over.
 * DeviceChannelSettings fills a ListPreference from IDeviceChannelManager and uses list positions
 * as entry values. SelectDevice maps the picked position back to a channel. A Bluetooth choice
 * only completes once the channel is alive, and may finish later in OnResume. SettingView is a
 * PreferenceFragment: OnCreate loads the settings XML, removes or disables entries by platform,
 * device type, update URL and Android version, and wires click handlers. Between OnStart and
 * OnStop it listens for shared preference and update state changes. OnSharedPreferenceChanged
 * sends each changed key to its own action.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Preferences;
using Android.Widget;

using Cyritro.Presentation.UpdateApp;
using Cyritro.Presentation.PostSpeed;
using Cyritro.RunTime;
using Cyritro.Bluetooth;
using Evteza;
using Cyritro.Service.NavAPI;

using Cyritro.Misc;
using Android.Views;
using Cyritro.Presentation;
using Evteza.Diagnostics;
using Evteza.Text;
using Cyritro.UI.Extensions;
using Cyritro.Views;
using Cyritro.Theme;
using Android.Net;

namespace Cyritro.Presentation.Views
{
    /// <summary>
    /// SettingView keeps one instance for the fragment's life. OnCreate and BuildDeviceList must
    /// run before SelectDevice, because they set commSttings and devChannels.
    /// </summary>
    public class DeviceChannelSettings
    {
        private Evteza.Client.Hub.IDeviceChannelManager deviceManager;
        /// <summary>
        /// Holds a channel whose selection has not completed. OnResume applies it once the channel
        /// is alive, and a completed selection sets it to null.
        /// </summary>
        private SmdpDeviceChannel selectedDeviceChannel;
        int selectedDeviceIndex; // current selected device index in the list
        /// <summary>
        /// Index last applied to the list. SelectDevice compares against it, so picking the same
        /// entry again does not switch the channel.
        /// </summary>
        int currentSelectedDeviceIndex;
        Android.Graphics.Drawables.Drawable selectImage;
        /// <summary>
        /// The filtered channel list. A list entry value "i" refers to devChannels[i], so this list
        /// must match the entries built in BuildDeviceList.
        /// </summary>
        List<SmdpDeviceChannel> devChannels;
        /// <summary>
        /// The extra Bluetooth entry added to commSttings. It is tracked so it can be removed when
        /// a non-Bluetooth channel is chosen.
        /// </summary>
        Preference selectedBluetoothPreference;
        PreferenceCategory commSttings;
        Android.Graphics.Drawables.Drawable image;

        public DeviceChannelSettings()
        {
            deviceManager = Evteza.ServiceContainer.GetService<Evteza.Client.Hub.IDeviceChannelManager>();
        }

        /// <summary>
        /// Takes the picked list entry and makes its channel current. Bluetooth goes through
        /// BluetoothSelector and may be left pending; other channels end any Bluetooth connection.
        /// </summary>
        public void SelectDevice(ListPreference deviceList)
        {
            // update send channel based on device selected
            var deviceName = deviceList.Entry;
            // The value is the position string written by BuildDeviceList, so "2" picks
            // devChannels[2].
            selectedDeviceIndex = int.Parse(deviceList.Value);
            selectedDeviceChannel = devChannels[selectedDeviceIndex];
            bool bContinueToSelect = true;
            if (selectedDeviceChannel is BluetoothChannel)
            {
                // For Bluetooth the list entry is replaced by the channel held in
                // BluetoothSelector.
                selectedDeviceChannel = BluetoothSelector.This.Channel;
                if (!selectedDeviceChannel.IsAlive)
                {
                    // A channel that is not alive opens the device picker and stops the selection.
                    // selectedDeviceChannel stays set so OnResume can finish it.
                    OpenDeviceSettings(selectedDeviceChannel);
                    bContinueToSelect = false;
                }
                else
                {
                    AddPreference(commSttings, BluetoothChannel.BluetoothId);
                }
                // The manager's selected channel is set here whether or not the Bluetooth channel
                // is alive.
                deviceManager.SelectedChannel = selectedDeviceChannel;
            }
            else
            {
                if (deviceManager.SelectedChannel is BluetoothChannel)
                {
                    (deviceManager.SelectedChannel as BluetoothChannel).Service.Disconnect();
                    // After the disconnect the list is rebuilt 500 ms later on the UI thread, so
                    // entries and the current index reflect the new state.
                    UIThreadRunnable.PostDelayed(() => BuildDeviceList(deviceList), 500);
                }
                if (commSttings != null && selectedBluetoothPreference != null)
                {
                    commSttings.RemovePreference(selectedBluetoothPreference);
                    selectedBluetoothPreference = null;
                }
            }
            // The "devid" config value gets the channel id on every call, including when the
            // Bluetooth selection was left pending.
            Cyritro.RuntimeEnvironment.This.Config.SetValue("devid", selectedDeviceChannel.Channel);
            // Switches channel only when the index differs from the last applied one and nothing
            // is pending; picking the current entry again only rewrites the config.
            if (!(selectedDeviceIndex == currentSelectedDeviceIndex) && bContinueToSelect)
            {
                if (selectedDeviceChannel is BluetoothChannel)
                    BluetoothSelector.This.SelectBluetoothChannel();
                else
                    deviceManager.SelectedChannel = selectedDeviceChannel;
                // only refresh the connection if deviceSelection has changed
                deviceList.Summary = deviceName;
                currentSelectedDeviceIndex = selectedDeviceIndex;
                // Clearing it keeps OnResume from applying the same channel again.
                selectedDeviceChannel = null;
            }
        }

        /// <summary>
        /// Entry values are positions "0", "1", … and not channel ids; the Bluetooth entry uses
        /// BluetoothSelector's title instead of the channel name.
        /// </summary>
        public void BuildDeviceList(ListPreference deviceList)
        {
            deviceList.Icon = deviceList.Context.GetIcon(Resource.Drawable.select, ref selectImage);
            List<String> chNames = new List<string>();
            List<string> chVals = new List<string>();
            // Manual channels and channel 40 never appear in the list.
            devChannels = deviceManager.Channels.Where(c => c.Channel != (int)KindOfSmdpDeviceChannel.Manual).ToList();
            devChannels = devChannels.Where(c => c.Channel != 40).ToList();
            for (int i = 0; i < devChannels.Count; i++)
            {
                SmdpDeviceChannel c = devChannels[i];
                if (c.Channel == BluetoothChannel.BluetoothId)
                    chNames.Add (BluetoothSelector.This.BluetoothTitle);
                else
                    chNames.Add(c.Name);
                chVals.Add(i.ToString());
            }
            deviceList.SetEntries(chNames.ToArray());
            deviceList.SetEntryValues(chVals.ToArray());
            var ch = deviceManager.SelectedChannel;
            // Manual is filtered out of the list, so the Bluetooth channel stands in for it when
            // the list index is chosen.
            if (ch.Channel == (int)KindOfSmdpDeviceChannel.Manual)
                ch = deviceManager[BluetoothChannel.BluetoothId];
            var newIndex = devChannels.IndexOf(ch);
            // When the current channel is not in the list, IndexOf gives -1 and the list keeps no
            // selection or summary change.
            if (newIndex >= 0 && newIndex < devChannels.Count)
                SetDeviceIndex(deviceList, newIndex);
        }
        /// <summary>
        /// Keeps the list value, its summary and currentSelectedDeviceIndex in step.
        /// </summary>
        private void SetDeviceIndex(ListPreference deviceList, int index)
        {
            deviceList.SetValueIndex(index);
            deviceList.Summary = deviceList.GetEntries()[index];
            currentSelectedDeviceIndex = index;
        }
        /// <summary>
        /// Finishes a pending selection once its channel is alive: sets it on the manager and moves
        /// the list to its index. If it is still not alive, it stays pending for the next resume.
        /// </summary>
        internal void OnResume(ListPreference deviceList)
        {
            if (selectedDeviceChannel != null && selectedDeviceChannel.IsAlive)
            {
                deviceManager.SelectedChannel = selectedDeviceChannel;
                selectedDeviceChannel = null;
                SetDeviceIndex(deviceList, selectedDeviceIndex);
            }
        }

        private void OpenDeviceSettings(SmdpDeviceChannel channel)
        {
            // Switches on the selectedDeviceChannel field, not the parameter. Bluetooth and Manual
            // both open the device list popup with that channel id.
            switch (selectedDeviceChannel.Channel)
            {
                case BluetoothChannel.BluetoothId:
                case (int)KindOfSmdpDeviceChannel.Manual:
                    Evteza.ServiceContainer.GetService<IPopupService>().Popup<int>("Bluetooth.Device.List", selectedDeviceChannel.Channel);
                    break;
                default:
                    Logger.Debug(this, "Doesn't support");
                    break;
            }
        }

        /// <summary>
        /// Must run before SelectDevice so commSttings is set. The Bluetooth entry is added only
        /// when deviceManager.IsBluetoothChannel() is true.
        /// </summary>
        internal void OnCreate(PreferenceCategory commSttings)
        {
            this.commSttings = commSttings;
            if( deviceManager.IsBluetoothChannel() )
                AddPreference(commSttings, BluetoothChannel.BluetoothId);
        }

        /// <summary>
        /// Returns without change when no channel has the given id. Otherwise it adds a new entry
        /// whose click opens the device list popup for that id.
        /// </summary>
        private void AddPreference(PreferenceCategory commSttings, int chId)
        {
            var bluetoothChannel = deviceManager.Channels.Find(c => c.Channel == chId);
            if (bluetoothChannel == null)
                return;
            // Each call makes a new preference and overwrites selectedBluetoothPreference, so only
            // the newest one can later be removed by SelectDevice.
            selectedBluetoothPreference = new Preference(commSttings.Context);
            selectedBluetoothPreference.Title = BluetoothSelector.This.BluetoothTitle;
            selectedBluetoothPreference.Icon = commSttings.Context.GetIcon(Resource.Drawable.ic_action_bluetooth, ref image);
            commSttings.AddPreference(selectedBluetoothPreference);
            selectedBluetoothPreference.PreferenceClick += (s,e) =>
            {
                Evteza.ServiceContainer.GetService<IPopupService>().Popup<int>("Bluetooth.Device.List", chId);
            };
        }
    }

    /// <summary>
    /// Implements IBaseView directly, since it derives from PreferenceFragment and not from
    /// BaseFragment.
    /// </summary>
    public class SettingView : PreferenceFragment, ISharedPreferencesOnSharedPreferenceChangeListener, Cyritro.Views.IBaseView
    {
        private ListPreference webUrl;
        private ListPreference deviceList;
        /// <summary>
        /// Created once in the constructor, so pending channel state lasts across pause and resume.
        /// </summary>
        private readonly DeviceChannelSettings channelSettings;
        public bool IsTopLevel { get; set; } = false;
        public int ViewId { get; set; } = 100;
        public Fragment BackPage { get; set; }
        public Fragment Page => this;

        public ViewPriority Priority { get; set; } = ViewPriority.Normal;
        public void UpdateLayout()
        {
        }

        public virtual void UpdateBundle(Bundle args)
        {

        }
        /// <summary>
        /// Both states are looked up by name in the constructor; their handlers are attached in
        /// OnStart and removed in OnStop.
        /// </summary>
        Evteza.State<UpdateApp.UpdatePlugin.UpdateStatus> UpdateStatus;
        Evteza.IntState UpdateProgress;

        Evteza.BoolState PostedSpeedAlertEnabled;

        private readonly DeviceInfo deviceInfo;

        /// <summary>
        /// Constructs a new SettingView
        /// </summary>
        public SettingView()
        {
            // Services and states are resolved once here, before any lifecycle method runs.
            deviceInfo = Evteza.ServiceContainer.GetService<Cyritro.DeviceInfo>();
            channelSettings = new DeviceChannelSettings();
            UpdateProgress = Evteza.StateService.This.Find<Evteza.IntState>("update.progress");
            UpdateStatus = Evteza.StateService.This.Find<Evteza.State<UpdateApp.UpdatePlugin.UpdateStatus>>("update.status");
            PostedSpeedAlertEnabled = Evteza.StateService.This.Find<Evteza.BoolState>("posted.speed.alert.enabled");
        }

        /// <summary>
        /// Shows download progress in the update entry's summary, e.g. 42 fills the Downloading
        /// format string with 42.
        /// </summary>
        private void UpdateProgressChangedEventHandler(int percent)
        {
            var prefUpdate = base.FindPreference(base.GetString(Resource.String.pref_update));
            prefUpdate.Summary = string.Format(base.GetString(Resource.String.update_status_Downloading), percent);
        }

        /// <summary>
        /// Maps each update status to the update entry's summary. Error also shows a long toast,
        /// and None or any other value shows the idle text.
        /// </summary>
        private void UpdateStatusMessageEventHandler(UpdateApp.UpdatePlugin.UpdateStatus status)
        {
            var prefUpdate = base.FindPreference(base.GetString(Resource.String.pref_update));
            switch (status)
            {
                case UpdateApp.UpdatePlugin.UpdateStatus.CheckingForUpdate:
                    prefUpdate.SetSummary(Resource.String.update_status_CheckingForUpdate);
                    break;
                case UpdateApp.UpdatePlugin.UpdateStatus.Downloading:
                    // Downloading starts at 0 percent until progress events arrive through
                    // UpdateProgressChangedEventHandler.
                    prefUpdate.Summary = string.Format(base.GetString(Resource.String.update_status_Downloading), 0);
                    break;
                case UpdateApp.UpdatePlugin.UpdateStatus.ReadyToInstall:
                    prefUpdate.SetSummary(Resource.String.update_status_Ready);
                    break;
                case UpdateApp.UpdatePlugin.UpdateStatus.Error:
                    prefUpdate.SetSummary(Resource.String.update_status_None);
                    Toast
                        .MakeText(this.Activity, GetString(Resource.String.update_status_Error), ToastLength.Long)
                        .Show();
                    break;
                case UpdateApp.UpdatePlugin.UpdateStatus.None:
                default:
                    prefUpdate.SetSummary(Resource.String.update_status_None);
                    break;
            }
        }

        /// <summary>
        /// Called when this fragment is created.
        /// </summary>
        /// <param name="savedInstanceState">Saved application state.</param>
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            Activity.SetTitle(Resource.String.settings_setting);
            // Must run before any FindPreference below, which all look up entries from this XML.
            AddPreferencesFromResource(Resource.Xml.settings);
            NightModePreferenceExtension.InitNightMode(this);

            // May be null. The tablet and non-BYOD branches check it before removing entries from
            // it.
            PreferenceCategory categoryPref = FindPreference("pref_dorleren_info") as PreferenceCategory;

            // Dorleren voice entries open activities in the Dorleren package, so each is enabled only
            // if DetectDorlerenActivities found that activity. On a tablet the entries are removed.
            if (deviceInfo.Platform == PlatformKind.Dorleren)
            {
                var hasVoicePromptActivity = false;
                var hasWakeUpActivity = false;

                // Both flags start false and stay false when no activity list is found for the
                // package.
                DetectDorlerenActivities(ref hasVoicePromptActivity, ref hasWakeUpActivity);

                var shareNavigationInfoPref = base.FindPreference(base.GetString(Resource.String.pref_dorleren_share_nav_info));
                shareNavigationInfoPref.PreferenceClick += (s, e) =>
                {
                    Evteza.ServiceContainer.GetService<INavigation>().ShowPage(ScreenCode.DorlerenSharedInfo);
                };
                var ttsTestPref = base.FindPreference(GetString(Resource.String.pref_dorleren_voice_prompts));
                if (hasVoicePromptActivity)
                {
                    ttsTestPref.PreferenceClick += (s, e) =>
                    {
                        StartActivity(Intent.MakeMainActivity(new Android.Content.ComponentName(DorlerenPackage, DorlerenTTS)));
                    };
                }
                else
                    ttsTestPref.Enabled = false;
                var helpPref = base.FindPreference(GetString(Resource.String.pref_dorleren_wake_up));
                if (hasWakeUpActivity)
                {
                    helpPref.PreferenceClick += (s, e) =>
                    {
                        StartActivity(Intent.MakeMainActivity(new Android.Content.ComponentName(DorlerenPackage, DorlerenWakeUp)));
                    };
                }
                else
                    helpPref.Enabled = false;
            }
            else if (deviceInfo.IsTablet)
            {
                // On tablets the three entries are removed from the category, not only disabled.
                if (categoryPref != null)
                {
                    var shareNavigationInfoPref = base.FindPreference(base.GetString(Resource.String.pref_dorleren_share_nav_info));
                    categoryPref.RemovePreference(shareNavigationInfoPref);
                    var ttsTestPref = base.FindPreference(GetString(Resource.String.pref_dorleren_voice_prompts));
                    categoryPref.RemovePreference(ttsTestPref);
                    var helpPref = base.FindPreference(GetString(Resource.String.pref_dorleren_wake_up));
                    categoryPref.RemovePreference(helpPref);
                }
            }

            // InitWebUrlSettings still runs on this entry even though it is removed from the
            // device category further down.
            webUrl = (ListPreference)FindPreference(GetString(Resource.String.display_wevurl_list_key));
            InitWebUrlSettings();

            Evteza.Diagnostics.Logger.Debug(this, "Initialize device channel");
            deviceList = (ListPreference)FindPreference(GetString(Resource.String.display_sendchannel_list_key));
            // Removes deviceList from the screen and builds its entries, so SelectDevice and
            // OnResume can still use it.
            InitDeviceChannels();
            var commSttings = FindPreference(GetString(Resource.String.pref_device_category)) as PreferenceCategory;
            channelSettings.OnCreate(commSttings);
            var catPrefs = (PreferenceGroup)FindPreference(GetString(Resource.String.pref_device_category));
            var resetDist = FindPreference(GetString(Resource.String.pref_reset_distance_key));
            var resetInMessage = FindPreference(GetString(Resource.String.pref_reset_inmessage_key));
            var catPrefsOther = (PreferenceGroup)FindPreference(GetString(Resource.String.pref_general_category));
            // These entries are removed from their groups after setup, so the user cannot open
            // them.
            catPrefs.RemovePreference(webUrl);
            catPrefsOther.RemovePreference(resetDist);
            catPrefsOther.RemovePreference(resetInMessage);

            var prefUpdate = FindPreference(GetString(Resource.String.pref_update));
            var updatePlugin = Evteza.ServiceContainer.GetService<IUpdatePlugin>();
            // With no update URL the whole update version entry is removed and no click handler is
            // attached.
            if (String.IsNullOrEmpty(updatePlugin.SM57Settings.Url))
            {
                var pref = FindPreference(GetString(Resource.String.pref_update_version_key));
                this.PreferenceScreen.RemovePreference(pref);
            }
            else
            {
                if (updatePlugin.UpgradeAPKExistsLocally())
                    prefUpdate.SetSummary(Resource.String.update_status_Ready);
                // A local package is installed at once. Otherwise a connected or connecting
                // network is required: a checking toast shows, and an up-to-date toast follows
                // when CheckAndDownloadUpdate(false) returns false. With no network a Wi-Fi prompt
                // is offered.
                prefUpdate.PreferenceClick += (s, e) =>
                {
                    if(updatePlugin.UpgradeAPKExistsLocally())
                        updatePlugin.UpdateApplication();
                    else
                    {
                        ConnectivityManager connectivityManager = (ConnectivityManager)(Activity.GetSystemService(Context.ConnectivityService));
                        NetworkInfo activeNetworkInfo = connectivityManager.ActiveNetworkInfo;
                        if (activeNetworkInfo != null && activeNetworkInfo.IsConnectedOrConnecting)
                        {
                            Toast
                            .MakeText(Activity, GetString(Resource.String.update_status_CheckingForUpdate), ToastLength.Long)
                            .Show();
                            if (!updatePlugin.CheckAndDownloadUpdate(false))
                                Toast
                                  .MakeText(Activity, GetString(Resource.String.update_checking_up_to_date), ToastLength.Long)
                                  .Show();
                        }
                        else
                        {
                            ShowWiFiNotification();
                        }

                    }
                };
            }
            this.BuildPostedSpeedPreference();
            var prefNavigationMode = FindPreference(GetString(Resource.String.pref_switch_online_offline_key));
            // The stored mode defaults to "1". A value of 1 shows the offline text and any other
            // number the online text, e.g. "2" shows online.
            if (deviceInfo.IsByod)
            {
                // device operation Mode
                string navigationMode = PreferenceManager.SharedPreferences.GetString(GetString(Resource.String.pref_switch_online_offline_key), "1");
                var mode = Int32.Parse(navigationMode);
                prefNavigationMode.Enabled = true;
                prefNavigationMode.Summary = string.Format(GetString(Resource.String.pref_settings_offline_online_info), 
                    GetString(mode == 1 ? Resource.String.settings_offline : Resource.String.settings_online));
            }
            else
            {
                prefNavigationMode.Enabled = false;
                if( categoryPref != null )
                    categoryPref.RemovePreference(prefNavigationMode);
            }
            var backgroundActivityCategory = FindPreference(GetString(Resource.String.pref_CategoryAbount)) as PreferenceCategory;
            // From Android 6.0 (API 23) the background entry opens view 102. On older versions the
            // whole category is removed.
            if ((int)Android.OS.Build.VERSION.SdkInt >= (int)Android.OS.BuildVersionCodes.M)
            {
                var pref = FindPreference(GetString(Resource.String.pref_background));
                pref.PreferenceClick += (s, e) =>
                {
                    var viewManager = Evteza.ServiceContainer.GetService<ViewManager>();
                    viewManager.ShowView(102, null);
                };
            }
            else
            {
                this.PreferenceScreen.RemovePreference(backgroundActivityCategory);
            }
        }

        /// <summary>
        /// Does nothing unless the fragment is visible. The dialog lists No then Yes, and only Yes,
        /// matched by its text, opens the system Wi-Fi settings.
        /// </summary>
        private void ShowWiFiNotification()
        {
            if (IsVisible)
            {
                UIThreadRunnable.RunOnUiThread(() =>
                {
                    var app = Evteza.ServiceContainer.GetService<Android.App.Application>() as CyritroApplication;
                    string buttonYes = app. GetString(Resource.String.yes);
                    var buttonNo = app.GetString(Resource.String.no);
                    var w = app.GetString(Resource.String.settings_wifi_title);
                    var c = new CommonDialog(app.GetString(Resource.String.settings_wifi_subtitle), new List<string> { buttonNo, buttonYes }).AddContent
                    (w, false);
                    c.ShowDialog((r) => {
                        if (r.ButtonResult == buttonYes)
                        {
                            StartActivity(new Intent(Android.Provider.Settings.ActionWifiSettings));
                        }
                    });
                });
            }
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View v = base.OnCreateView(inflater, container, savedInstanceState);
            if (v != null)
            {
              ListView lv = ((ListView)v.FindViewById(Android.Resource.Id.List));
              // Adds 5 px of top padding to the preference list.
              lv.SetPadding(0, 5, 0, 0);
            }
            return v;
        }

        public override void OnStart()
        {
            base.OnStart();

            // Setup a listener whenever a key changes
            ISharedPreferences prefs = PreferenceManager.SharedPreferences;
            // Paired with the unregistering in OnStop, so changes are handled only while the
            // fragment is started.
            prefs.RegisterOnSharedPreferenceChangeListener(this);
            UpdateProgress.StateChanged += UpdateProgressChangedEventHandler;
            UpdateStatus.StateChanged += UpdateStatusMessageEventHandler;
        }

        public override void OnResume()
        {
            base.OnResume();
            // The web URL value may have changed while the fragment was paused, so its summary is
            // refreshed.
            if (webUrl != null)
                webUrl.Summary = webUrl.Entry;
            // Finishes a Bluetooth selection left pending while the device picker was open.
            channelSettings.OnResume(deviceList);
        }

        public override void OnPause()
        {
            KeypadHelper.ShowSoftKeyboard (Activity, false);
            base.OnPause();
        }
        
        public override void OnStop()
        {
            ISharedPreferences prefs = PreferenceManager.SharedPreferences;
            prefs.UnregisterOnSharedPreferenceChangeListener(this);
            UpdateStatus.StateChanged -= UpdateStatusMessageEventHandler;
            UpdateProgress.StateChanged -= UpdateProgressChangedEventHandler;

            base.OnStop();
        }

        /// <summary>
        /// Returns null when the preference is not a YesNoPreference or when FindPreference throws;
        /// callers read Value without a null check.
        /// </summary>
        YesNoPreference FindYesNoDialog(string key)
        {
            YesNoPreference pref = null;
            try
            {
                pref = FindPreference(key) as Cyritro.Misc.YesNoPreference;
            }
            catch
            { 
            }
            return pref;
        }

        /// <summary>
        /// Compares the changed key with each resource key in turn and runs the first match;
        /// unknown keys do nothing.
        /// </summary>
        public void OnSharedPreferenceChanged(ISharedPreferences sharedPreferences, string key)
        {
            if (key.Equals(GetString(Resource.String.display_night_mode_key)))
            {
                string nightMode = sharedPreferences.GetString(GetString(Resource.String.display_night_mode_key), "0");

                // The stored string, default "0", is parsed as an int and cast to UiNightMode.
                UiNightMode mode = (UiNightMode)int.Parse(nightMode);
                Cyritro.Theme.IUiModeControl uiModeControl = ServiceContainer.GetService<Cyritro.Theme.IUiModeControl>();
                uiModeControl.NightMode = mode;

                ListPreference pref = FindPreference(GetString(Resource.String.display_night_mode_key)) as ListPreference;
                pref.Summary = pref.Entry;
            }
            else if (key.Equals(GetString(Resource.String.pref_postedspeed_distance_key)))
            {
                this.UpdatePostedSpeedPreference();
            }
            else if (key.Equals(GetString(Resource.String.pref_switch_online_offline_key)))
            {
                string navigationMode = sharedPreferences.GetString(GetString(Resource.String.pref_switch_online_offline_key), "1");
                var mode = Int32.Parse(navigationMode);
                ListPreference pref = FindPreference(GetString(Resource.String.pref_switch_online_offline_key)) as ListPreference;
                pref.Summary = string.Format(GetString(Resource.String.pref_settings_offline_online_info),
                    GetString(mode == 1 ? Resource.String.settings_offline : Resource.String.settings_online));
            }
            else if (key.Equals(GetString(Resource.String.display_wevurl_list_key)))
            {

                ((Android.Preferences.Preference)webUrl).Summary = webUrl.Entry;
                // The stored value is parsed as the server index and passed to ChangeAvlServer
                // with an empty callback.
                int idx = Int32.Parse(webUrl.Value);

                Cyritro.RunTime.CyritroBaseEngine engine = ServiceContainer.GetService<Cyritro.RunTime.CyritroBaseEngine>();
                engine.RegistrationService.ChangeAvlServer(idx, (b) =>
                {

                });
            }
            else if (key.Equals("key2"))
            {
                Evteza.Diagnostics.Logger.Debug(this, "Selected key2");
            }
            else if (key.Equals(GetString(Resource.String.display_sendchannel_list_key)))
            {
                channelSettings.SelectDevice(deviceList);
            }
            else if (key.Equals(GetString(Resource.String.pref_reset_car_key)))
            {
                // Each reset entry acts only when its dialog value is true, sending a fixed
                // command string to a dispatcher or clearing form storage.
                var pref = FindYesNoDialog(key);
                if (pref.Value)
                    Evteza.Text.Smdp.SmdpDispatcher.This.Parse("SM.1.4", null);

            }
            else if (key.Equals(GetString(Resource.String.pref_reset_device_key)))
            {
                var pref = FindYesNoDialog(key);
                if (pref.Value)
                    Evteza.Text.Smdp.SmdpDispatcher.This.Parse("SM.1.80", null);

            }
            else if (key.Equals(GetString(Resource.String.pref_reset_distance_key)))
            {
                var pref = FindYesNoDialog(key);
                if (pref.Value)
                    Evteza.Text.Smdp.SmdpDispatcher.This.Parse("SM.1.8", null);
            }
            else if (key.Equals(GetString(Resource.String.pref_reset_engine_key)))
            {
                var pref = FindYesNoDialog(key);
                if (pref.Value)
                    Evteza.Text.NmeaDispatcher.This.Parse("MT.1.5", null);
            }
            else if (key.Equals(GetString(Resource.String.pref_reset_inmessage_key)))
            {
                var pref = FindYesNoDialog(key);
                if (pref.Value)
                    Cyritro.Service.Messaging.Form.FormStorage.This.ClearAll();
            }
        }

        /// <summary>
        /// Only mobile devices may switch server. Non-dev devices have "CyritroComputer" hidden,
        /// and the selection is set to the engine's current server name when it is listed.
        /// </summary>
        private void InitWebUrlSettings()
        {
            Cyritro.RunTime.CyritroBaseEngine engine = ServiceContainer.GetService<Cyritro.RunTime.CyritroBaseEngine>();
            if (!engine.DeviceInfo.IsMobile)
            {
                webUrl.Enabled = false;
            }
            else
            {
                if (!deviceInfo.IsDevDevice)
                {
                    var e = webUrl.GetEntries();
                    var o = e.Where(f => f != "CyritroComputer");
                    webUrl.SetEntries(o.ToArray());
                }
                var n = engine.ServerName;

	            // Linear search for the engine's server name among the entries. If it is not
	            // found, index ends at entries.Length and no value is set.
	            var entries = webUrl.GetEntries();
	            int index = 0;
	            for (; index < entries.Length; index++){
		            if (n.Equals( entries[index]))
		            {
			            break;
		            }
	            }

	            if (index < entries.Length)
		            webUrl.SetValueIndex(index);
            }
        }

        private void InitDeviceChannels()
        {
            Evteza.Diagnostics.Logger.Debug(this, "Initialize device channel 2");
            // Only removes the entry from the screen; the ListPreference object is still filled
            // and used by channelSettings.
            this.PreferenceScreen.RemovePreference(deviceList);
            channelSettings.BuildDeviceList(deviceList);
        }

        private const string DorlerenPackage = "com.dorleren.pnd.hydra";
        private const string DorlerenWakeUp = "com.dorleren.pnd.hydra.VoiceCommandActivity";
        private const string DorlerenTTS = "com.dorleren.pnd.hydra.ASRCheckActivity";

        /// <summary>
        /// Sets each flag to true only when the package's activity list has that exact class name;
        /// a null list leaves both flags as passed in.
        /// </summary>
        private void DetectDorlerenActivities(ref bool hasVoicePromptActivity, ref bool hasWakeUpActivity)
        {
            var activities = ServiceContainer.GetService<Application>().GetPackageActivities(DorlerenPackage);
            if (activities != null)
            {
                hasVoicePromptActivity = activities.Where(s => DorlerenTTS.Equals(s)).Count() > 0;
                hasWakeUpActivity = activities.Where(s => DorlerenWakeUp.Equals(s)).Count() > 0;
            }
        }
    }
}
