/*
 * Extends MenuKey with integer keys for the ELD menus: navigation entries numbered 20 to 29, duty
 * status choices numbered 35 to 44, and a manual location key at 50.
 */
using Cyritro.Views;

namespace Cyritro.Presentation.ELD
{
    public class ELDMenuKey : MenuKey
    {
        /// <summary>
        /// Every value in this class is distinct, and the navigation keys run consecutively with no
        /// gaps.
        /// </summary>
        public const int ELD_HOME = 20;
        public const int ELD_TRAILER = 21;
        public const int ELD_MANIFEST = 22;
        public const int ELD_LOCK = 23;
        public const int ELD_DOT_INSPECTION = 24;
        public const int ELD_DRIVER_DETAIL = 25;
        public const int ELD_LOGOFF = 26;
        public const int ELD_DRIVER_LOGS = 27;
        public const int ELD_CHANGE_STATUS = 28;
        public const int ELD_CO_DRIVER = 29;

        /// <summary>
        /// The duty status keys form a separate consecutive block, which leaves 30 to 34 unassigned
        /// in this class.
        /// </summary>
        public const int ELD_STATUS_YARD_MOVES = 35;
        public const int ELD_STATUS_PERSONAL_CONVEYANCE = 36;
        public const int ELD_STATUS_ADVERSE_CONDITIONS = 37;
        public const int ELD_STATUS_EMERGENCY = 38;
        public const int ELD_STATUS_30_MINUTE_BREAK = 39;
        public const int ELD_STATUS_ON_DUTY = 40;
        public const int ELD_STATUS_SLEEPER_BERTH = 41;
        public const int ELD_STATUS_OFF_DUTY = 42;
        public const int ELD_STATUS_DRIVING = 43;
        public const int ELD_STATUS_EXEMPT_DRIVING = 44;

        public const int ELD_MANUAL_LOCATION = 50;
    }
}
