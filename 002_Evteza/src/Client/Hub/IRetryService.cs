namespace Evteza.Client.Hub {
    /// <summary>
    /// Decides for each device whether enough delay has passed to resend.
    /// </summary>
    public interface IRetryService {
        bool Test(string deviceId, int delay);

        /// <summary>
        /// Clear the counter for device. Sync to Datamanager.
        /// </summary>
        /// <param name="deviceId"></param>
        void Reset(string deviceId);
    }
}
