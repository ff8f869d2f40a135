namespace Cyritro.DriverFeedback
{
    /// <summary>
    /// The State naming constants for DFBS model.
    /// </summary>
    public static class DfbsConst
    {
        /// <summary>
        /// Driver feedback awareness activating state.
        /// </summary>
        public const string ActivityState = "dfb.activity";

        /// <summary>
        /// Driver feedback awareness event state.
        /// </summary>
        public const string AwarenessState = "dfb.awareness.state";
    }
}
