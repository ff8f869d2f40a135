/*
 * Writes collected log entries to logs/debug.log under the runtime root. It either replaces the
 * file with everything or appends a leading slice on a background task, with a single-backup
 * rotation once the file passes 5 MiB.
 */
using System.IO;
using Evteza.Diagnostics;
using System.Threading.Tasks;
using System.Text;
using Evteza.Misc;


namespace Cyritro
{
	public static class LoglistExtension
	{
		private const long LogFileMaxSize = 5 * 1024 * 1024; // 5M

		public static void Save(this LogList logList)
		{
            // Entries are merged first so the dump reflects the combined list. This path writes
            // synchronously and overwrites the file without rotation.
            logList.Merge();

			string standardOutputFile = RuntimeEnvironment.This.GetPath("logs","debug.log");
			var sb=new StringBuilder();
			logList.ForEach(l => sb.Append(l.ToString()));
			File.WriteAllText (standardOutputFile, sb.ToString ());
		}

        public static void SaveLines(this LogList logList, int lines)
        {
        	var sb = new StringBuilder();
			
        	int loglistcount = logList.Count;
        	// Requests beyond the list size are clamped. An empty list writes nothing, while a
        	// zero or negative count still appends an empty string.
        	if (lines > loglistcount) {
        		lines = loglistcount;
        	}
        	
        	if (loglistcount==0) {
        		return;
        	}
        	
			for (int i = 0; i < lines; ++i) {
				sb.Append(logList[i].ToString());
			}
			AppendLogs (logList,sb.ToString ());
        }
        
        public static void AppendLogs(this LogList logList,string outLogs)
        {
        	// The path is resolved on the caller's thread, which also creates the logs folder if
        	// needed.
        	string outputFile = RuntimeEnvironment.This.GetPath("logs","debug.log");

			Task.Factory.StartNew (() => {
				// Rotation keeps one backup: an oversized debug.log replaces debug2.log, and the
				// append then starts a fresh debug.log. Only errors from the append itself are
				// caught here, not those during rotation.
				if(File.Exists(outputFile) && new FileInfo(outputFile).Length>LogFileMaxSize) {
					string bakFile = RuntimeEnvironment.This.GetPath("logs","debug2.log");
					if(File.Exists(bakFile)) {
						File.Delete(bakFile);
					}
					File.Move(outputFile,bakFile);
				}
				
				try {
					File.AppendAllText(outputFile,outLogs);
				} catch {
				}
			});
        }
	}

}
