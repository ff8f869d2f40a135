/*
 * Routes the logging interface to Android's Log class, mapping each LogKind to a log priority, and
 * reports every level as enabled.
 */
using Android.Util;
using Evteza.Diagnostics;
using Cyritro;

namespace Cyritro.Misc
{
    public class AndroLogger : ILogger
    {
        public AndroLogger()
        {
        }

        #region ILogger implementation

        public bool IsEnabled(LogKind level)
        {
            // Currently, we are always enabled;
            return true;
        }
        /// <summary>
        /// Terminal goes to debug priority like Debug, and Fatal goes to Wtf. The customer argument
        /// is ignored, and kinds not listed here are dropped.
        /// </summary>
        public void InsertLog(LogKind logLevel, string tag, string text = "", object customer = null)
        {
            switch (logLevel)
            {
                case LogKind.Debug:
                    Log.Debug(tag, text);
                    break;
                case LogKind.Terminal:
                    Log.Debug(tag, text);
                    break;
                case LogKind.Trace:
                    Log.Verbose(tag, text);
                    break;
                case LogKind.Error:
                    Log.Error(tag, text);
                    break;
                case LogKind.Info:
                    Log.Info(tag, text);
                    break;
                case LogKind.Fatal:
                    Log.Wtf(tag, text);
                    break;
            }
        }
        #endregion
    }
}
