namespace Evteza {
    /// <summary>
    /// Fires the notification on demand.
    /// </summary>
    public interface INotify {
                    
        /// <summary>
        /// A programmatic interface to fire the notification manually.
		/// </summary>
        void Notify ();
    }
}
