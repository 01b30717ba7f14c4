/*
 * Extracts each entry of a zip archive under a target directory, creating folders for directory
 * entries and for each file's parent; with overWrite false, files already present are kept.
 */
using System.IO;
using System.IO.Compression;

namespace CommonHelper
{
    /// <summary>
    /// 解压zip文件
    /// </summary>
    public class ZipFileHelper
    {
        /// <summary>
        /// 将zip文件的每一项解压到目录；不覆盖时保留已有文件
        /// </summary>
        public static void Unzip(string unZipDir, string zipFile, bool overWrite)
        {
            using (ZipArchive archive = ZipFile.OpenRead(zipFile))
            {
                foreach (ZipArchiveEntry entry in archive.Entries)
                {
                    var path = Path.Combine(unZipDir, entry.FullName);
                    // An empty Name marks a directory entry, whose FullName ends in a slash.
                    if (string.IsNullOrEmpty(entry.Name))
                    {
                        Directory.CreateDirectory(path);
                    }
                    else if (overWrite || !File.Exists(path))
                    {
                        // ExtractToFile does not create parent folders, so nested entries need
                        // this.
                        Directory.CreateDirectory(Path.GetDirectoryName(path));
                        entry.ExtractToFile(path, overWrite);
                    }
                }
            }
        }
    }
}
