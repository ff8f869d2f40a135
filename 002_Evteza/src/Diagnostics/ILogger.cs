namespace Evteza.Diagnostics {
    
    /// <summary>
    /// Logger interface.
    /// </summary>
    public interface ILogger {
        /// <summary>
        /// Checks to see if the log level is enabled.
        /// </summary>
        /// <param name="level">log level.</param>
        bool IsEnabled (LogKind level);

        /// <summary>
        /// Inserts a log.
        /// </summary>
        /// <param name="logLevel">Log level.</param>
        /// <param name="shortMessage">Short message.</param>
        /// <param name="fullMessage">Full message.</param>
        /// <param name="customer">Customer.</param>
        void InsertLog(LogKind logLevel, string shortMessage, string fullMessage = "", object customer = null);
    }
}
