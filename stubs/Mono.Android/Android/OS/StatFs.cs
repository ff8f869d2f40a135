// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
// The file system under a path, as the host's drive holding it reports it.
using System.IO;

namespace Android.OS
{
	public class StatFs : Java.Lang.Object
	{
		const int Block = 4096;
		readonly DriveInfo drive;

		public StatFs (string path)
		{
			drive = new DriveInfo (Path.GetPathRoot (Path.GetFullPath (path)));
		}

		public int BlockSize => Block;

		public int AvailableBlocks => (int) System.Math.Min (int.MaxValue, drive.AvailableFreeSpace / Block);

		public int BlockCount => (int) System.Math.Min (int.MaxValue, drive.TotalSize / Block);
	}
}
