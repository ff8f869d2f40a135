/*
 * Copies configuration from the SD card into the application root folder in up to three steps.
 * First comes a full provisioning from nw.provisioning; only when that did not happen are the
 * files listed in nw.delete.txt deleted and nw.update copied over the root. Run folds these steps
 * into one result code, which the engine stores and later shows. The static constructor creates
 * the shared instance and file helper, and an isRunning flag makes a call made during a run return
 * without doing anything.
 */
using System;
using System.IO;
using Android.Util;
using Android.OS;
using Cyritro.Misc;
using Evteza.IO;
namespace Cyritro.RunTime
{
    public class ProvisioningProcess
    {
        public const string TAG = "Provisioning";
        private bool isRunning = false;
        public const int RESULT_ERROR = -1;
        public const int RESULT_NO_CHANGE = 0;
        public const int RESULT_PROVISIONED = 1;
        public const int RESULT_UPDATED = 2;

        public static ProvisioningProcess This;

        static ProvisioningProcess()
        {
            FileHelper = Cyritro.Misc.FileHelper.This;
            This = new ProvisioningProcess();
        }

        public static IFileSystemHelper FileHelper;

        public int Run(string internalPath)
        {
            // A call made while a run is active gets RESULT_NO_CHANGE; the finally block clears
            // the flag on every exit, including the early return for a missing SD card path.
            if (isRunning)
                return RESULT_NO_CHANGE;

            isRunning = true;

            int result = RESULT_NO_CHANGE;
            
            try
            {
                string sdCardPath = FileHelper.GetSDCardPath();
                if (String.IsNullOrEmpty(sdCardPath))
                    return RESULT_NO_CHANGE;

                if (!DoProvisioning(sdCardPath, internalPath))
                {
                    // The single | makes both DoDelete and DoUpdate run even when the first
                    // returns true. Either one returning true gives RESULT_UPDATED, so a delete
                    // list with no nw.update folder still reports an update.
                    if (DoDelete(sdCardPath, internalPath) | DoUpdate(sdCardPath, internalPath))
                        result = RESULT_UPDATED;
                }
                else
                    result = RESULT_PROVISIONED;
            }
            catch (Exception ex)
            {
                Log.Error(TAG, "Run", "Provisioning process failed.", ex.Message);
                // Any exception escaping the steps above, such as a failed directory delete in
                // DoUpdate, turns the whole run into RESULT_ERROR.
                result = RESULT_ERROR;
            }
            finally
            {
                isRunning = false;
            }
            return result;
        }

        /// <summary>
        /// Replaces the root with nw.provisioning and returns true only when the copy ran and
        /// succeeded. If there is no root yet, the copy runs directly. If the source folder was
        /// created later than the root, the root is first moved to an _old sibling; otherwise
        /// nothing is copied and false is returned.
        /// </summary>
        private bool DoProvisioning(string sdCardPath, string internalPath)
        {
            bool saveExistingRootFolder = true;
            bool moveRoot = false;
            string oldFolder = internalPath + "_old";
            string sourceFolder = Path.Combine(sdCardPath, "nw.provisioning");

            if (!Directory.Exists(sourceFolder))
                return false;

            if (Directory.Exists(internalPath))
            {
                // Save the existing contents underneath the root folder
                //
                try
                {
                    // If reading the times or moving throws, saveExistingRootFolder is still true
                    // at the catch, so the copy runs over the existing root; moveRoot is false
                    // then, so no restore is attempted on failure.
                    if (Directory.GetCreationTimeUtc(sourceFolder) > Directory.GetCreationTimeUtc(internalPath))
                    {
                        if (Directory.Exists(oldFolder))
                            Directory.Delete(oldFolder, true);
                        Directory.Move(internalPath, oldFolder);
                        moveRoot = true;
                        saveExistingRootFolder = true;
                    }
                    else
                    {
                        // no change is required
                        saveExistingRootFolder = false;
                    }
                }
                catch (Exception ex)
                {
                    Log.Error(TAG, "DoProvisioning", "Could not move existing root folder.", ex.Message);
                    moveRoot = false;
                }
            }

            if (saveExistingRootFolder)
            {
                // NOTE:  Rolling back this operation can be difficult, so we don't attempt it.  If necessary,
                //        rolling back can be performed posted-reboot.
                //
                if (!FileHelper.CopyFolder(sourceFolder, internalPath, true))
                {
                    try
                    {
                        if (moveRoot)
                        {
                            Directory.Delete(internalPath, true);
                            Directory.Move(oldFolder, internalPath);
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.Error(TAG, "DoProvisioning", "Could not revert root folder move.", ex.Message);
                    }
                    saveExistingRootFolder = false;
                }
            }

            return saveExistingRootFolder;
        }

        /// <summary>
        /// Deletes the files named one per line in nw.delete.txt. A line that already starts with
        /// the root path is used as is, and any other line is joined to the root. Reading stops at
        /// end of file or at the first empty line.
        /// </summary>
        private bool DoDelete(string sdCardPath, string internalPath)
        {
            bool updated = false;

            // Check that the cleanup file exists on the external drive.
            //
            string cleanupLogFile = Path.Combine(sdCardPath, "nw.delete.txt");
            string line = String.Empty;

            if (File.Exists(cleanupLogFile))
            {
                try
                {
                    using (FileStream logData = new FileStream(cleanupLogFile, FileMode.Open, FileAccess.Read))
                    {
                        TextReader tr = new StreamReader(logData);
                        line = tr.ReadLine();

                        while (!String.IsNullOrEmpty(line))
                        {
                            // Add the root path of the internal storage device if it's not there already.
                            //
                            if (line.StartsWith(internalPath))
                            {
                                if (System.IO.File.Exists(line))
                                    System.IO.File.Delete(line);
                            }
                            else
                            {
                                string fullPath = Path.Combine(internalPath,
                                    FileHelper.CheckPathPartForCombine(line, false));

                                if (System.IO.File.Exists(fullPath))
                                    System.IO.File.Delete(fullPath);
                            }
                            line = tr.ReadLine();
                        }
                        tr.Close();
                        logData.Close();
                        // updated becomes true once the list has been read to its end, even if
                        // none of the named files existed; an exception logs the current line and
                        // leaves it false.
                        updated = true;
                    }
                }
                catch (Exception ex)
                {
                    Log.Error(TAG, "DoDelete", line, ex.Message);
                }
            }
            return updated;
        }

        /// <summary>
        /// Copies nw.update over the root after snapshotting the current root into a .nw_backup
        /// folder in the same parent directory, so a failed copy can be undone; returns false when
        /// there is no update folder or the copy fails.
        /// </summary>
        private bool DoUpdate(string sdCardPath, string internalPath)
        {
            bool actionSuccess = true;
            bool saveExistingRootFolder = false;

            // Any folder with the _backup suffix is removed before the update folder is even
            // checked.
            var backupFolder = internalPath + "_backup";
            if (Directory.Exists(backupFolder))
                Directory.Delete(backupFolder, true);

            var hiddenFileSaveFolder = Path.Combine(Path.GetDirectoryName(internalPath), ".nw_backup");
            var updateFolder = Path.Combine(sdCardPath, "nw.update");

            if (!Directory.Exists(updateFolder))
                return false;

            if (!Directory.Exists(internalPath))
                Directory.CreateDirectory(internalPath);
            else
            {
                if (Directory.Exists(hiddenFileSaveFolder))
                    Directory.Delete(hiddenFileSaveFolder, true);
                // A missing root is created empty and gets no snapshot, so a failed copy into it
                // is not rolled back.
                saveExistingRootFolder = FileHelper.CopyFolder(internalPath, hiddenFileSaveFolder, true);
            }

            if (!FileHelper.CopyFolder(updateFolder, internalPath, true))
            {
                if (saveExistingRootFolder)
                {
                    // The snapshot is copied back and removed only on failure; after a successful
                    // update the .nw_backup folder stays until the next update run deletes it.
                    FileHelper.CopyFolder(hiddenFileSaveFolder, internalPath, true);
                    Directory.Delete(hiddenFileSaveFolder, true);
                }
                actionSuccess = false;
            }
            return actionSuccess;
        }
    }
}
