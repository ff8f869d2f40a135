/*
 * Takes a snapshot of the modem state from the shared environment message and turns it into a
 * status-bar icon and text. The constructor reads the state once; IconId and Status only map that
 * saved value, so a new instance is needed to see later changes. Instances compare equal when
 * their saved states match.
 */
using Android.App;

namespace Cyritro.Presentation
{
    /// <summary>
    /// EnvModemState Wrapper for ReceiverIcon and Statusbar
    /// </summary>
    class ModemState
    {
        public ModemState()
        {
            // The cast throws InvalidCastException if EnvMessage.This is not an EnvBaseMessage.
            EnvModemState = ((EnvBaseMessage)EnvMessage.This).Modem;
        }
        EnvBaseMessage.ModemState EnvModemState { get; }

        /// <summary>
        /// Receiver Icon
        /// </summary>
        public int IconId
        {
            get
            {
                switch (EnvModemState)
                {
                    // Only Online and NoService get their own icons; every other state, including
                    // Connecting and Error, falls to nav_none.
                    case EnvBaseMessage.ModemState.Online: return Resource.Drawable.nav_full;
                    case EnvBaseMessage.ModemState.NoService: return Resource.Drawable.nav_off;
                    default: return Resource.Drawable.nav_none;
                }
            }
        }

        /// <summary>
        /// The Statusbar Text
        /// </summary>
        public string Status
        {
            get
            {
                switch (EnvModemState)
                {
                    case EnvBaseMessage.ModemState.NoConfig: return Application.Context.GetString(Resource.String.ModemNoConfig);
                    case EnvBaseMessage.ModemState.NoApn: return Application.Context.GetString(Resource.String.ModemNoApn);
                    case EnvBaseMessage.ModemState.NoSim: return Application.Context.GetString(Resource.String.ModemNoSim);
                    case EnvBaseMessage.ModemState.Online: return Application.Context.GetString(Resource.String.ModemConnected);
                    case EnvBaseMessage.ModemState.Connecting: return Application.Context.GetString(Resource.String.ModemConnecting);
                    case EnvBaseMessage.ModemState.Debug: return Application.Context.GetString(Resource.String.ModemDebug);
                    case EnvBaseMessage.ModemState.Error: return Application.Context.GetString(Resource.String.ModemServiceError);
                    case EnvBaseMessage.ModemState.NoService: return Application.Context.GetString(Resource.String.ModemDisabled);
                    // Any state not listed here, such as a value added to the enum later, shows
                    // the ModemUnknown text.
                    default: return Application.Context.GetString(Resource.String.ModemUnknown);
                }
            }
        }

        /// <summary>
        /// The static object.Equals is used for the null checks so they don't call this operator
        /// again. Two nulls are equal, and null against an instance is not.
        /// </summary>
        public static bool operator ==(ModemState lhs, ModemState rhs) { return Equals(lhs, null) ? Equals(rhs, null) : lhs.Equals(rhs); }
        public static bool operator !=(ModemState lhs, ModemState rhs) { return !(lhs == rhs); }

        /// <summary>
        /// Only the saved state is compared, so two snapshots taken at different times are equal if
        /// the state stayed the same.
        /// </summary>
        public override bool Equals(object obj) { return (obj is ModemState) && (EnvModemState == (obj as ModemState).EnvModemState); }
        /// <summary>
        /// The enum's integer value is the hash, so equal states always give equal hashes.
        /// </summary>
        public override int GetHashCode() { return (int)EnvModemState; }
    }
}
