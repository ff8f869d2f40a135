/*
 * Writes crash reports to files named by a local timestamp. The constructor builds a block of
 * device information once. It then subscribes to the AppDomain unhandled-exception event, so each
 * such exception writes that block plus the exception text under the runtime environment's bugs
 * path. The static Attach adds a separate handler for exceptions raised on the Android side, and
 * that handler writes only the exception text into a given folder. RetrieveMemory reports the
 * available and total bytes of the data partition.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

using Android.OS;
using Android.Runtime;


namespace Cyritro.Misc
{
    public class BugReportHandler
    {
        /// <summary>
        /// Year-first with no colons or slashes, so file names are valid and sort in time order.
        /// </summary>
        private const string TIMESTAMP_FORMAT = "yyyy_MM_dd-HHmmss";

        private readonly StringBuilder sb;

        private readonly DeviceInfo deviceInfo;

        /// <summary>
        /// Set while a report is being written, so a nested call returns without writing.
        /// </summary>
        private bool inCaught;

        public BugReportHandler(DeviceInfo deviceInfo)
        {
            this.deviceInfo = deviceInfo;
            sb = new StringBuilder();
            AddInformation(sb);

            AppDomain.CurrentDomain.UnhandledException += (object sender, UnhandledExceptionEventArgs e) =>
            {
                HandleUncatchedException(e);
            };

            long availMemSize = 0;
            long totalMemSize = 0;
            RetrieveMemory(ref availMemSize, ref totalMemSize);
        }

        /// <summary>
        /// Also writes a report for each exception the Java side raises, into the given folder.
        /// </summary>
        public static void Attach(Android.Content.Context context, string folder)
        {
            AndroidEnvironment.UnhandledExceptionRaiser += (sender, e) =>
                File.WriteAllText(Path.Combine(folder, DateTime.Now.ToString(TIMESTAMP_FORMAT) + ".stacktrace.txt"), e.Exception.ToString());
        }

        public static void RetrieveMemory(ref long availMemSize, ref long totalMemSize)
        {
            using (var dataStats = new StatFs(Android.OS.Environment.DataDirectory.Path))
            {
                long blockSize = dataStats.BlockSize;
                // Byte counts are block counts times block size; for example, 1000 available
                // blocks of 4096 bytes gives 4,096,000.
                availMemSize = dataStats.AvailableBlocks * blockSize;
                totalMemSize = dataStats.BlockCount * blockSize;
            }
        }

        private void HandleUncatchedException(UnhandledExceptionEventArgs e)
        {
            if (inCaught)
                return;

            inCaught = true;

            // Two reports within the same second get the same name, and File.WriteAllText lets the
            // later one replace the earlier.
            string timestamp = DateTime.Now.ToString(TIMESTAMP_FORMAT);
            string fileName = timestamp + ".stacktrace.txt";
            string fileNamePath = Cyritro.RuntimeEnvironment.This.GetPath("bugs", fileName);

            StringBuilder content = new StringBuilder();
            content.Append("Error Report collected on : ");
            content.Append(timestamp).Append('\n').Append('\n');
            content.Append("Informations :").Append('\n');
            content.Append(sb.ToString());
            content.Append('\n').Append('\n');
            content.Append("Stack:\n");
            content.Append(e.ExceptionObject.ToString());

            File.WriteAllText(fileNamePath, content.ToString());

            inCaught = false;
        }

        private void AddInformation(StringBuilder message)
        {
            // Failures reading the device info are swallowed, so the build details below are still
            // recorded.
            try
            {
                message.Append("Version: ").Append(deviceInfo.Version).Append('\n');
                message.Append("Package: ").Append(deviceInfo.PackageName).Append('\n');
            }
            catch
            { }

            message.Append("Phone Model: ").Append(Build.Model).Append('\n');
            message.Append("Android Version: ").Append(Build.VERSION.Release).Append('\n');
            message.Append("Board: ").Append(Build.Board).Append('\n');
            message.Append("Brand: ").Append(Build.Brand).Append('\n');
            message.Append("Device: ").Append(Build.Device).Append('\n');
            message.Append("Host: ").Append(Build.Host).Append('\n');
            message.Append("ID: ").Append(Build.Id).Append('\n');
            message.Append("Model: ").Append(Build.Model).Append('\n');
            message.Append("Product: ").Append(Build.Product).Append('\n');
            message.Append("Type: ").Append(Build.Type).Append('\n');
        }
    }
}
