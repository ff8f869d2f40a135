using System;
using Cyritro.Service.NavAPI;
using Cyritro.Web;
using Evteza;
using Evteza.Diagnostics;
using Evteza.IO;
using System.Threading;

namespace Cyritro {
    /// <summary>
    /// Device information.
    /// </summary>
    public class DeviceInfo {
        private const string TAG = "DeviceInfo";
        /// <summary>
        /// Used when the config holds no "AvlId" value.
        /// </summary>
        protected const string DefaultAvlId = "1234567890";
        protected bool isMobile = true;
        protected bool isSimulator = false;
        private int debugCount = 0;
        private readonly StringState pinState;
        private bool debugMode = false;
        private DateTime buildTime;
        private string deviceToken;

        public bool IsByod { get; set; }

        public bool PushNotificationEnabled { get; set; }

        public StringState AvlIdState { get; set; }

        public DeviceModel DeviceModel { get; set; }

        /// <summary>
        /// Device serial.
        /// </summary>
        public string DeviceSerial { get; set; }

        /// <summary>
        /// Application name.
        /// </summary>
        public string AppName { get; set; }

        /// <summary>
        /// Development Device.
        /// </summary>
        public bool IsDevDevice { get; set; }

        /// <summary>
        /// Initializes an instance of the DeviceInformation.
        /// </summary>
        public DeviceInfo() {
            IsByod = false;
            pinState = StateService.This.Find<StringState>("driver.pin");
            NavOwner = NavOwner.None;
            Platform = PlatformKind.Mobile;
            PushNotificationEnabled = false;
            IsDevDevice = false;
            AvlIdState = StateService.This.Find<StringState>("avlid.state");
        }

        /// <summary>
        /// Call this once. The value is loaded before the handler is attached, so the initial load
        /// is not written back. Each further call adds another handler, and every change would then
        /// be saved once per handler.
        /// </summary>
        public void InitAvlId() {
            AvlIdState.Value = RuntimeEnvironment.This.Config.GetValue("AvlId", DefaultAvlId);
            AvlIdState.StateChanged += s => {
                Logger.Debug(this, "AvlId: " + s);
                RuntimeEnvironment.This.Config.SetValue("AvlId", AvlIdState.Value);
            };
        }

        /// <summary>
        /// Initialize device serial.
        /// </summary>
        public virtual void InitDeviceSerial() { }

        protected virtual void Initialize() {
            // Non-mobile devices never register for push notifications.
            if (!IsMobile) {
                return;
            }

            BoolState connectivityState = StateService.This.Find<BoolState>("net.connectivity");
            // Retries registration each time connectivity returns, until one attempt sets
            // PushNotificationEnabled.
            connectivityState.StateChanged += state => {
                if (state && !PushNotificationEnabled) {
                    UpdateNotificationKey();
                }
            };
        }

        /// <summary>
        /// Token precedence: a non-empty argument replaces the token and is persisted. Otherwise
        /// the cached token is used, then the one in the Http section. With no token at all,
        /// nothing happens.
        /// </summary>
        public void UpdateNotificationKey(string devToken = "") {
            IniSector http = RuntimeEnvironment.This.Config["Http"];
            if (!string.IsNullOrEmpty(devToken)) {
                deviceToken = devToken;
                http.SetValue("DeviceToken", deviceToken);
            }
            
            if (string.IsNullOrEmpty(deviceToken)) {
                deviceToken = http.GetValue("DeviceToken", "");
            }
            
            if (!string.IsNullOrEmpty(deviceToken)) {
                IAppRegistration appRegistration = null;
                ServiceContainer.TryGetService(out appRegistration);

                // Runs off the calling thread. If the registration service is not yet available,
                // it waits 5 s once, and UpdateAppToken looks it up again; if it is still missing,
                // nothing is sent.
                System.Threading.Tasks.Task.Factory.StartNew(() =>
                {
                    if (appRegistration == null)
                    {
                        Thread.Sleep(5000);
                    }
                    UpdateAppToken(deviceToken);
                });
            }
        }

        private void UpdateAppToken(string deviceToken) {
            LoginResponse resp = null;  
            IAppRegistration appRegistration;
            if (ServiceContainer.TryGetService(out appRegistration)) {
                string pin = Pin;
                string avlId = AvlIdState.Value;
                Logger.Debug(TAG, string.Format("Update aplication token: {0}", avlId));
                
                // Without a driver PIN nothing is sent. PushNotificationEnabled stays false, so
                // the next connectivity change retries.
                if (string.IsNullOrEmpty(pin)) {
                    return;
                }
                try {
                    resp = appRegistration.UpdateAppToken(avlId, pin, deviceToken);

                    // A null response or an exception leaves PushNotificationEnabled false.
                    // Exceptions are logged and not rethrown.
                    if (resp != null) {
                        Logger.Debug(TAG, string.Format("Update application token succeed with Owner: {0}, Content: {1}", resp.Owner, resp.Content));
                        PushNotificationEnabled = true;
                    }
                } catch (Exception ex) {
                    Logger.Warn(TAG, "Failed to update application token");
                    Logger.Error(this, ex);
                }
            }
        }

        /// <summary>
        /// Gets/Sets debug count.
        /// </summary>
        public int DebugCount {
            get { return debugCount; }
            set { debugCount = value; }
        }

        /// <summary>
        /// Add debug count.
        /// </summary>
        public void TickDebugger(bool privDebug = false) {
            // The sixth call turns DebugMode on. Each later call passes privDebug again, so the
            // latest call decides PrivateDebugger. The count is never reset here.
            debugCount++;
            if (debugCount >= 6) {
                DebugMode = true;
                PrivateDebugger = privDebug;
            }
        }

        /// <summary>
        /// Gets or sets the build time.
        /// </summary>
        public DateTime BuildTime {
            get { return buildTime; }
            set { buildTime = value; }
        }

        /// <summary>
        /// Gets device unique identity.
        /// </summary>
        public string DeviceId { get; set; }

        /// <summary>
        /// Gets device service name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets navigation owner.
        /// </summary>
        public NavOwner NavOwner { get; set; }

        /// <summary>
        /// Gets device software package name.
        /// </summary>
        public string PackageName { get; set; }

        /// <summary>
        /// Gets device version information.
        /// </summary>
        public string Version { get; set; }

        /// <summary>
        /// Gets device build number.
        /// </summary>
        public string BuildNumber { get; set; }

        /// <summary>
        /// Gets device OS version information.
        /// </summary>
        public string OsVersion { get; set; }

        /// <summary>
        /// Get device platform.
        /// </summary>
        public PlatformKind Platform { get; set; }

        /// <summary>
        /// Device running on tablet?
        /// </summary>
        public bool IsTablet { get; set; }

        /// <summary>
        /// Has comport.
        /// </summary>
        public bool HasComport { get; set; }

        /// <summary>
        /// Get driver pin.
        /// </summary>
        public string Pin {
            get { 
                // For one particular AppName, a missing PIN is replaced by a fixed one. When no
                // PIN is stored, AppName must be set, or this getter throws on the null.
                string pin = pinState.Value;
                //For this app the pin number is fixed as 1234
                if (string.IsNullOrEmpty(pin) && AppName.Equals("Dominos"))
                    pin = "1234";
                return pin;
            }
        }

        public bool DebugMode {
            get { return debugMode; }
            set { debugMode = value; }
        }

        public bool PrivateDebugger { get; set; }

        /// <summary>
        /// Device is simulator.
        /// </summary>
        public bool IsSimulator {
            get { return isSimulator; }
        }

        /// <summary>
        /// Device is mobile.
        /// </summary>
        /// <remarks>Windows Phone is mobile, XP portable is not mobile.</remarks>
        public virtual bool IsMobile {
            // Subclasses override this, and Initialize reads it to decide on push registration.
            get { return isMobile; }
        }

        /// <summary>
        /// Device Screen Height
        /// </summary>
        public int Height { get; set; }

        /// <summary>
        /// Device Screen Width
        /// </summary>
        public int Width { get; set; }
    }
}
