/*
 * File system helpers: SD card path, folder copy with optional overwrite, path-part checks.
 */
namespace Evteza.IO {
	public interface IFileSystemHelper {

		string GetSDCardPath ();
			
		bool CopyFolder (string sourcePath, string destPath, bool replace = true);

        string CheckPathPartForCombine (string part, bool isRoot = false);
	}
}
