namespace Evteza {
    /// <summary>
    /// Asset interface.
    /// </summary>
    public interface IModificable {
        /// <summary>
        /// Whether or not the asset has been modified and needs saving.
        /// </summary>
        /// <value>
        /// The value of of <c>true</c> if this instance is modified; otherwise, <c>false</c>.
        /// </value>
        bool Modified { get; set; }

        /// <summary>
        /// Save this asset into a database.
        /// </summary>
        void Save();
    }
}
