/*
 * Receives an over-the-air file download as a sequence of "B.100" binary messages. A begin package
 * names the file and its checksum, numbered data blocks follow, and an end package carries a final
 * block. Progress is saved to otap.txt in the download folder after each accepted block. After a
 * restart the constructor restores the last block number, file name and checksum, and the next
 * payload reopens the partial file and appends to it. The end package closes the file, compares
 * its MD5 hash with the checksum, shows a completion or error popup and deletes the state file.
 */
using System;
using Evteza.Diagnostics;
using System.IO;
using Evteza.IO;
using Evteza.Text;
using Evteza;
using Evteza.Text.Smdp;
using System.Security.Cryptography;
using Evteza.Misc;

namespace Cyritro.Service.Otap
{
	public class OtapClient
	{
		private const string TAG = "OtapService";
		readonly bool D = false;
		const int BeginDownload = 1;
		const int DataDownload = 2;
		const int EndDownload = 3;

		IniFile config;
		int lastBlockNo;
		string filename;
		string checkSum;
		FileStream fs;
		bool unzip;
		bool flashDisk;
		string customPath;

		public OtapClient()
		{
			SmdpDispatcher.This["B.100"].Handler += DownloadPackageHandler;

			Init();
		}

		public string OtapStateFile
		{
			get {return Path.Combine(this.DownloadFolder,"otap.txt");}
		}

		/// <summary>
		/// Values saved in the state file are read only if the file exists; otherwise lastBlockNo
		/// stays 0 and no file name is known.
		/// </summary>
		void Init()
		{
			string stateFile = this.OtapStateFile;
			this.config = new IniFile();
			config.Load(stateFile);

			if (File.Exists(stateFile))
			{
				lastBlockNo = config.GetInt("block", 0);
				this.filename = config.GetValue("zip");
				this.checkSum = config.GetValue("csum");
			}
		}


		void UpdateFileState(int seq)
		{
			config.SetValue("zip", filename);
			config.SetValue("csum", checkSum);
			UpdateState(seq, 0);
		}

		void UpdateState(int seq, int block)
		{
			config.SetValue("seq", seq);
			config.SetValue("block", block);
			config.Save();
		}


		void DownloadPackageHandler(string msgId, SmdpMessage smdp)
		{
			SmdpBinMessage dm = smdp as SmdpBinMessage;
			switch (dm.PackageType)
			{
				case BeginDownload:
					this.ProcessOtapInit(dm);
					break;
				case DataDownload:
					this.ProcessOtapPayload(dm);
					break;
				case EndDownload:
					this.ProcessOtapComplete(dm);
					break;
				default:
					smdp.Reason = SmdpMessage.AckReason.IncorrectValue;
					break;
			}
		}

		public string DownloadFolder
		{
			get {
				return RuntimeEnvironment.This.GetPath("download", null);
			}
		}

		public string DownloadFilePath
		{
			get {
				return Path.Combine(this.DownloadFolder, filename);
			}
		}

		void ProcessOtapInit(SmdpBinMessage dm)
		{
			unzip = true;
			flashDisk = true;
			customPath = string.Empty;
			try
			{
				// Field 5 is the block number that the next data block must follow. Field 7 holds
				// the name, the checksum and optional unzip, flash-disk and path entries; for
				// example "a.zip,<hash>,0" turns unzip off and leaves flashDisk on.
				lastBlockNo = dm.GetInt(5);
				string[] fields = dm[7].Split(',');
				string name = fields[0];
				// A name that resolves outside the download folder, such as "../x.zip", is refused
				// before any file is touched.
				if (!IsInsideDownloadFolder(Path.Combine(this.DownloadFolder, name)))
				{
					dm.Reason = SmdpMessage.AckReason.IncorrectValue;
					return;
				}
				filename = name;
				checkSum = fields[1];

				if (fields.Length > 2)
				{
					unzip = !fields[2].Equals("0");
				}

				if (fields.Length > 3)
				{
					flashDisk = !fields[3].Equals("0");
				}

				if (fields.Length > 4)
				{
					if (!string.IsNullOrEmpty(fields[4]))
					{
						this.customPath = fields[4];
					}
				}

				// Any stream left open from an earlier download is closed before the new file is
				// created, truncating an existing file of the same name.
				this.Close();

				fs = new FileStream(this.DownloadFilePath, FileMode.Create, FileAccess.ReadWrite);
				UpdateFileState(dm.SequenceNumber);

				if (D) Logger.Debug(TAG, string.Format("Otap Init Msg: {0} {1}. Success = {2}",
					filename, checkSum, true));
				
			}
			catch (Exception)
			{
				// Any failure in this step, including a missing checksum field, is reported as
				// NoStorageMemory.
				dm.Reason = SmdpMessage.AckReason.NoStorageMemory;
			}
		}

		private bool IsInsideDownloadFolder(string path)
		{
			string folder = this.DownloadFolder;
			// Both paths are made absolute and the folder gets a trailing separator, so a sibling
			// such as "download2/x" does not match the folder "download".
			string baseDir = Path.GetFullPath(string.IsNullOrEmpty(folder) ? "." : folder);
			if (!baseDir.EndsWith(Path.DirectorySeparatorChar.ToString()))
			{
				baseDir += Path.DirectorySeparatorChar;
			}
			return Path.GetFullPath(path).StartsWith(baseDir, StringComparison.Ordinal);
		}

		void ProcessOtapPayload(SmdpBinMessage dm)
		{
			if (!CheckBlockNumber(dm))
				return;

			byte[] buffer = dm.Payload;

			// After a restart the stream is null, so the partial file is reopened and writing
			// continues at its end.
			if (fs == null)
			{
				fs = new FileStream(this.DownloadFilePath, FileMode.OpenOrCreate);
				if (fs.Length > 0)
				{
					fs.Seek(fs.Length, SeekOrigin.Begin);
				}
			}

			try
			{
				fs.Write(buffer, 0, buffer.Length);
				fs.Flush();
			}
			catch (Exception)
			{
				dm.Reason = SmdpMessage.AckReason.NoStorageMemory;
				// Steps the block number back and saves it, undoing CheckBlockNumber's advance so
				// the same block is accepted on retry.
				lastBlockNo--;
				UpdateState(dm.SequenceNumber, lastBlockNo);
			}
		}

		void ProcessOtapComplete(SmdpBinMessage dm)
		{
			// The end package's own payload goes through the normal block check and write before
			// the file is closed and hashed.
			ProcessOtapPayload(dm);

			Close();

			if (CheckSum())
			{
				ServiceContainer.GetService<IPopupService>().Popup("otap.complete");
			}
			else
			{
				dm.Reason = SmdpMessage.AckReason.IncorrectValue;
				ServiceContainer.GetService<IPopupService>().Popup(PopupConst.OTAP_ERROR);
			}

			// The state file is removed whether or not the checksum matched.
			string stateFile = this.OtapStateFile;
			if (File.Exists(stateFile))
			{
				File.Delete(stateFile);
			}
		}

		bool CheckBlockNumber(SmdpBinMessage dm)
		{
			int blockNo = dm.GetInt(5);
			// Example with lastBlockNo 4: block 5 is accepted and saved, block 7 is refused with
			// NoStorageMemory, and block 4 or lower is treated as a repeat and skipped without
			// changing the reason.
			int expectedNo = this.lastBlockNo + 1;
			if (blockNo == expectedNo)
			{
				lastBlockNo = blockNo;
				UpdateState(dm.SequenceNumber,blockNo);
				return true;
			}

			if (blockNo > lastBlockNo)
			{
				// This means something wrong and we respond with NAK.
				if (D) Logger.Debug(TAG, string.Format("Otap invalid MsgId: {0}, Expected {1}", 
					blockNo, expectedNo));
				dm.Reason = SmdpMessage.AckReason.NoStorageMemory;
				return false;
			}

			// Duplicated.
			return false;
		}

		bool CheckSum()
		{
			bool ret = false;
			MD5 md5 = MD5.Create();
			using (FileStream fs = File.OpenRead(this.DownloadFilePath))
			{
				// The hash is turned into uppercase hex without dashes and compared
				// case-sensitively with the announced checksum.
				string hash = BitConverter.ToString(md5.ComputeHash(fs)).Replace("-", string.Empty);

				if (hash.Equals(this.checkSum))
				{
					ret = true;
				}
			}
			return ret;
		}

		void Close()
		{
			if (fs != null)
			{
				fs.Close();
				fs = null;
			}
		}
	}
}
