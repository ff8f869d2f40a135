/*
 * Process-wide singleton that holds the application root folder and the lazily loaded main
 * configuration. It builds paths under the root and creates any missing folders along the way.
 */
using System.IO;
using Evteza;
using Evteza.IO;

namespace Cyritro
{
	public sealed class RuntimeEnvironment
	{
		/// <summary>
		/// RootFolder must be set before any path or config access, since combining with a null
		/// root throws.
		/// </summary>
		public static readonly RuntimeEnvironment This=new RuntimeEnvironment();

		private string rootFolder;
	    private IniFile config;

		private RuntimeEnvironment ()
		{
		}

		public string RootFolder{
			get{
				return rootFolder;
			}
			set{
				// The directory is created on assignment, so later path helpers can rely on the
				// root existing.
				if (!Directory.Exists(value)) {
					Directory.CreateDirectory(value);
				}
				rootFolder=value;
			}
		}

		public string ConfigFolder
		{
			get { return Path.Combine(RootFolder, @"config"); }
		}

		public string GetPath(string subFolder, string fileName=null)
		{
			string folder = Path.Combine(RootFolder, subFolder);
			if (!Directory.Exists (folder)) {
				Directory.CreateDirectory (folder);
			}
			// With no file name, the folder itself is returned.
			if(string.IsNullOrEmpty(fileName))
				return folder;
			return Path.Combine (folder, fileName);
		}

		public string GetConfigFilePath(string fileName)
		{
			string filePath = Path.Combine(ConfigFolder, fileName);
			// Uses the directory of the combined path, so a file name that contains subfolders
			// also gets them created.
			string directory = Path.GetDirectoryName(filePath);
			if (!Directory.Exists (directory)) {
				Directory.CreateDirectory (directory);
			}
			return filePath;
		}

		/// <summary>
		/// 서비스 다시 시작해도 이값은 다시 세팅되면 안됨. 에러.
		/// </summary>
		public bool Initialized {
			get;
			set;
		}

        public IniFile Config
        {
            get
            {
                // Loaded on first access from config/mnav.txt and cached; later changes to
                // RootFolder do not reload it.
                if (config == null)
                {
					config = new AutoIniFile("mnav", 6, 60);
					config.Load(GetConfigFilePath("mnav.txt"));
                }
                return config;
            }
        }
	}
}
