/*
 * Collects shared constants: broadcast intent action names, location provider codes, notification
 * ids and targets, input length limits, preference keys and a notification channel id.
 */
namespace Cyritro.Presentation
{
    public static class Constants
    {
        /// <summary>
        /// Receivers match these action strings exactly, so changing one changes which components
        /// respond to it.
        /// </summary>
        public const string ACTION_NEXT_LOCATION_REQUEST = "com.qmnav.client.ACTION_NEXT_LOCATION_REQUEST";
        public const string ACTION_NEXT_TIME_LIMIT_CHECK = "com.qmnav.client.ACTION_NEXT_TIME_LIMIT_CHECK";
        public const string ACTION_START_SENSOR_UPDATES = "com.qmnav.client.ACTION_START_SENSOR_UPDATES";
        public const string ACTION_LOCATION_UPDATES = "com.qmnav.client.ACTION_LOCATION_UPDATES";
        public const string ACTION_SCHEDULED_LOCATION_UPDATES = "com.qmnav.client.ACTION_SCHEDULED_LOCATION_UPDATES";

        public const string ACTION_COMPASS_UPDATES = "com.qmnav.client.ACTION_COMPASS_UPDATES";

        /// <summary>
        /// Location provider codes; each _LAST variant is one above its provider, giving the values
        /// 0 to 3.
        /// </summary>
        public const int GPS_PROVIDER = 0;
        public const int GPS_PROVIDER_LAST = 1;
        public const int NETWORK_PROVIDER = 2;
        public const int NETWORK_PROVIDER_LAST = 3;

        /// <summary>
        /// Broadcast names that have no package prefix.
        /// </summary>
        public const string BT_CONNECTION_ACTION = "bt.Qube.connection.action";
        public const string SLIDING_MENU_UPDATE_ACTION = "sliding.menu.update.action";

        public const string DRV_STATUS_CHANGED = "driver.status.changed";
        public const string DRV_STATUS_SETTING_CHANGED = "driver.status.setting.changed";
        public const string NOTIFY_ADAPTER_DATA_CHANGED = "notify.adapter.data.changed";

        public const string NOTIFY_TARGET = "com.cyritro.notify.ui.target";
        public const string NOTIFY_TARGET_INBOX = "com.cyritro.notify.inbox";
        public const string NOTIFY_TARGET_READING = "com.cyritro.notify.reading";

        /// <summary>
        /// Notification ids; because the values differ, one kind of notification does not replace
        /// the other.
        /// </summary>
        public const int NOTIFICATION_NEW_MESSAGE = 1;
        public const int NOTIFICATION_NEW_QUBE_ALERT = 2;
        public const string LKL = "lkl";

        /// <summary>
        /// Length limits for input fields; each field pairs a minimum with a maximum, except the
        /// state, which has a single required length of 2.
        /// </summary>
        public const int MINIMUM_USERNAME_LENGTH = 0;
        public const int MAXIMUM_USERNAME_LENGTH = 10;
        public const int MAXIMUM_PASSWORD_LENGTH = 7;
        public const int MINIMUM_PASSWORD_LENGTH = 0;
        public const int MINIMUM_CITY_LENGTH = 2;
        public const int MAXIMUM_CITY_LENGTH = 56;
        public const int REQUIRED_STATE_LENGTH = 2;
        public const int MINIMUM_LOCATION_LENGTH = 5;
        public const int MAXIMUM_LOCATION_LENGTH = 60;
        public const int MinimumNoteLength = 4;
        public const int MaximumNoteLength = 260;

        /// <summary>
        /// Android groups notifications, and lets users configure them, by channel id.
        /// </summary>
        public const string ConnectivityChannelId = "com.weldalix.hobbes.fleetapp.notification.channel.id.connectivity";

        /// <summary>
        /// String keys for the two login fields and the two trailer entries.
        /// </summary>
        public const string LoginUsername = "username_editor";
        public const string LoginPassword = "username_password";
        public const string Trailer1 = "trailer_1";
        public const string Trailer2 = "trailer_2";

        /// <summary>
        /// Update APK
        /// </summary>
        public const string ActionUpdateComplete = "com.weldalix.hobbes.fleetapp.update.complete";
    }
}
