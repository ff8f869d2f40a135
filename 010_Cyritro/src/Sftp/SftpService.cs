/*
 * Zips a log file or folder and streams it to the server as a chain of binary SMDP packets.
 * Commands arrive through an SMDP "ft" handler, which can override the upload name and source path
 * within the root folder, and through an NMEA "zp" test hook. Upload records the paths and
 * schedules work after a delay. The scheduled task zips, opens the file and sends block 0, and
 * each packet's Delivered callback sends the next block. All transfer state sits in one set of
 * instance fields, so a later upload replaces the state of an earlier one.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using ICSharpCode.SharpZipLib.Zip; //Need Assemble reference "ICSharpCode.SharpZipLib.Portable.dll"
using Evteza.IO;
using Evteza.Text;
using Evteza.Text.Smdp;
using Evteza;
using System.Threading;
using Newtonsoft.Json;
using Evteza.Diagnostics;

namespace Cyritro.Sftp
{
    public class SftpService
    {
        /// <summary>
        /// Message type carried by every upload packet.
        /// </summary>
        private const int SftpPacketMessageType = 103;

        private const int UploadDebugFileCommand = 1;
        private const int UploadTestFileCommand = 2;

        private const string LogsFolder = "logs";
        private const string DebugFileName = "debug.log";
        private const string DebugZipFileName = "debug.zip";

        /// <summary>
        /// Bytes per packet; also the divisor for totalPackage.
        /// </summary>
        private const int BufferSize = 512;

        /// <summary>
        /// The open file being sent. Null when idle, which turns SendZipPacket into a no-op.
        /// </summary>
        FileStream uploadFileStream;
        int blockNumber;
        byte[] buffer;
        int offset;
        int total;
        int totalPackage;
        string uploadFile;
        string sourcePath;

        public SftpService() {
            NmeaDispatcher.This.Add("zp", TestZip);
            // Field 4 selects the command (default 1) and field 5 the scheduler delay. Optional
            // fields 6 and 7 give the upload name and source path, and the command is dropped if
            // either resolves outside the root.
            SmdpDispatcher.This.Add("ft", (k, s) => {
                int commandType = s.GetInt(4, UploadDebugFileCommand);
                int wait = s.GetInt(5, 0);
                string fileName = DebugZipFile;
                string source = RuntimeEnvironment.This.GetPath(LogsFolder, DebugFileName);
                if (s.Count > 6 && !string.IsNullOrEmpty(s[6])) {
                    fileName = ResolveUnderRoot(s[6]);
                    if (fileName == null) {
                        Logger.Warn(this, "ft", "Path outside root folder", s[6]);
                        return;
                    }
                }
                if (s.Count > 7 && !string.IsNullOrEmpty(s[7])) {
                    source = ResolveUnderRoot(s[7]);
                    if (source == null) {
                        Logger.Warn(this, "ft", "Path outside root folder", s[7]);
                        return;
                    }
                }
                switch (commandType) {
                    case UploadDebugFileCommand:
                        // 1: transfer the debug file to server
                        Upload(source, fileName, false, wait);
                        break;
                    case UploadTestFileCommand:
                        // dks_debug f<transactoin id> 2 <wait> <upload name> <source name>
                        Upload(source, source, true, wait);
                        Logger.Info(this, "Start upload file: " + fileName);
                        break;
                }
            });
        }

        /// <summary>
        /// Returns the absolute path if it lies strictly under the root folder, using the current
        /// directory when no root is configured; otherwise returns null. The appended separator
        /// stops root "/data/app" from accepting "/data/app2/x". GetFullPath collapses ".." before
        /// the check. The comparison is ordinal, so case matters, and "." resolves to the root
        /// itself and returns null.
        /// </summary>
        private static string ResolveUnderRoot(string relativePath) {
            string rootFolder = RuntimeEnvironment.This.RootFolder;
            string root = Path.GetFullPath(string.IsNullOrEmpty(rootFolder) ? "." : rootFolder);
            string full = Path.GetFullPath(Path.Combine(root, relativePath));
            string prefix = root.EndsWith(Path.DirectorySeparatorChar.ToString()) ? root : root + Path.DirectorySeparatorChar;
            return full.StartsWith(prefix, StringComparison.Ordinal) ? full : null;
        }

        /// <summary>
        /// Needs at least three fields. Field 2 selects 0 to zip the debug file or 1 to upload it;
        /// other values do nothing.
        /// </summary>
        void TestZip(string key, NmeaDataMessage nmea) {
            if (nmea.Count < 3)
                return;
            switch (nmea.GetInt(2)) {
                case 0:
                    // NMEA.PPZPH
                    try {
                        ZipFileOrFolder(DebugFileName, DebugZipFile);
                    } catch (Exception ex) {
                        Logger.Warn(this, "TestZip()", ex.Message, ex.StackTrace);
                    }
                    break;
                case 1:
                    // NMEA.PPZPS
                    Upload(RuntimeEnvironment.This.GetPath(LogsFolder, DebugFileName), DebugZipFile);
                    break;
            }
        }

        public string DebugZipFile
        {
            get { return RuntimeEnvironment.This.GetPath(LogsFolder, DebugZipFileName); }
        }

        /// <summary>
        /// Closes any stream left from a previous transfer and deletes an old zip before writing a
        /// new one.
        /// </summary>
        void CreateZipFile(string source, string destination) {
            //disposal.          
            if (uploadFileStream != null) {
                uploadFileStream.Close();
                uploadFileStream = null;
            }
            if (File.Exists(destination)) {
                File.Delete(destination);
            }
            ZipFileOrFolder(source, destination);
        }

        /// <summary>
        /// Paths go into fields before scheduling, so the task uses whatever values are current
        /// when it runs.
        /// </summary>
        void Upload(string source,string destination, bool test = false, int wait = 0) {
            sourcePath = source;
            uploadFile = destination;
            ServiceContainer.GetService<IScheduleTaskService>().AddTask(wait, s=> {
                try {
                    if (!test) CreateZipFile(sourcePath, uploadFile);
                    uploadFileStream = new FileStream(uploadFile, FileMode.Open, FileAccess.Read);
                    total = (int)uploadFileStream.Length;
                    buffer = new byte[BufferSize];
                    offset = 0;
                    // Integer division, so the last block number equals totalPackage; e.g. 1300
                    // bytes gives (1300-1)/512 = 2, sent as blocks 0, 1 and 2.
                    totalPackage = (int)((total - 1) / BufferSize);
                    blockNumber = 0;
                    SendZipPacket();
                } catch (Exception ex) {
                    Logger.Warn(this, "Upload()", ex.Message, ex.StackTrace);
                }
            });
           
        }

        /// <summary>
        /// Sends the next block and is re-entered from the Delivered callback of the packet it
        /// sends, so blocks go out one at a time and in order. It closes the stream once offset
        /// reaches total. An empty file sends nothing, because offset already equals 0 on the first
        /// call.
        /// </summary>
        void SendZipPacket(SmdpOutMessage delievedPackage = null) {
            if (uploadFileStream == null)
                return;

            if (offset == total) {
                //disposal.
                uploadFileStream.Close();
                uploadFileStream = null;
                return;
            }

            int len = (int)(Math.Min(BufferSize, total - offset));
            // Read may return fewer bytes than requested, so offset advances by the actual count.
            int l = uploadFileStream.Read(buffer, 0, len);
            offset += l;

            // we need a new buffer if byte readed is less than buffer size
            if (l < BufferSize) {
                Array.Resize(ref buffer, l);
            }
            // Post-increment gives this packet the current number and the next call the following
            // one.
            int block = blockNumber++;
            var smdp = SmdpBinary.Build(SmdpBroker.ToServer("B", 1), SftpPacketMessageType, block.ToString(), totalPackage, buffer);
            smdp.Delivered = m => SendZipPacket(m);
            smdp.Send();
            //use a new thread to possible avoid dispatchercheckaccess
            Task.Factory.StartNew(() => {
                Thread.Sleep(100);
                if (block == totalPackage) {
                    Logger.Info(this, "End of upload file: " + uploadFile);
                }
            });
        }

        /// <summary>
        /// Creates or truncates outputFile and writes either one file or a whole folder tree into
        /// it. A missing source throws after the output file has already been created.
        /// </summary>
        public static void ZipFileOrFolder(string pathToZip, string outputFile, int bufferSize = 1024) {
            using (FileStream fileStream = new FileStream(outputFile, FileMode.Create, FileAccess.Write)) {
                using (ZipOutputStream outputStream = new ZipOutputStream(fileStream)) {
                    // write folder
                    if (File.Exists(pathToZip))
                        ZipFile(pathToZip, outputStream, bufferSize);
                    else if (Directory.Exists(pathToZip))
                        ZipFolder(pathToZip, outputStream, bufferSize);
                    else throw new Exception("The source path does not exist." + pathToZip);
                    outputStream.Close();
                }
                fileStream.Close();
            }
        }

        /// <summary>
        /// For an existing file, uses its directory. Returns the last segment split on the
        /// alternate separator ('/'), or "" if none remains.
        /// </summary>
        private static string GetPathFolderName(string path) {
            path = File.Exists(path) ? Path.GetDirectoryName(path) : path;
            string[] folderName = path.Split(new char[] { Path.AltDirectorySeparatorChar }, StringSplitOptions.RemoveEmptyEntries);
            if (folderName == null || folderName.Length == 0) return "";
            return folderName[folderName.Length - 1];
        }

        /// <summary>
        /// Recurses depth-first, prefixing entry names with each folder's name so the archive
        /// mirrors the tree under the top folder's own name. Folders without files add no entries.
        /// </summary>
        public static void ZipFolder(string folderPath, ZipOutputStream zipOutStream, int bufferSize, string parentName = null) {
            string folderName = GetPathFolderName(folderPath);
            string entryName = (parentName != null) ? Path.Combine(parentName, folderName) : folderName;

            // zip all files under the folder.
            string[] fileNames = Directory.GetFiles(folderPath);
            foreach (var fileName in fileNames) {
                ZipFile(fileName, zipOutStream, bufferSize, entryName);
            }

            // zip all sub-folders under the folder.
            string[] subFolderPaths = Directory.GetDirectories(folderPath);
            foreach (var subFolderPath in subFolderPaths) {
                ZipFolder(subFolderPath, zipOutStream, bufferSize, entryName);
            }
        }

        /// <summary>
        /// Zips the specified file path.
        /// </summary>
        public static void Zip(string srcFile, string dstFile, int bufferSize) {
            ZipFileOrFolder(srcFile, dstFile, bufferSize);
        }

        /// <summary>
        /// The entry name is the file name, prefixed with folderName when one is given. The loop
        /// also writes the final zero-length read before it exits.
        /// </summary>
        public static void ZipFile(string srcFile, ZipOutputStream zipOutStream, int bufferSize, string folderName = null) {
            var srcFileStream = new FileStream(srcFile, FileMode.Open, FileAccess.Read);
            var buffer = new byte[bufferSize];
            var entry = new ZipEntry(folderName == null ? Path.GetFileName(srcFile) : Path.Combine(folderName, Path.GetFileName(srcFile)));
            zipOutStream.PutNextEntry(entry);
            int length;

            do {
                length = srcFileStream.Read(buffer, 0, buffer.Length);
                zipOutStream.Write(buffer, 0, length);
            } while (length > 0);

            srcFileStream.Close();
            // no need to close the ziputputstream.
        }
    }
}
