/*
 * Zip helpers built on System.IO.Compression. One extracts an archive into a fresh temporary
 * folder named by a GUID and returns that path. The other packs every file under a folder,
 * subfolders included, into a new archive.
 */
using System.IO;
using System.IO.Compression;

namespace Fenratra.Core.Utils.Zip;

public static class ZipFileUtils
{
    /// <summary>
    /// 解压到新的临时目录，返回该目录
    /// </summary>
    public static string UnZipFile(string zipFile)
    {
        var dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        ZipFile.ExtractToDirectory(zipFile, dir);
        return dir;
    }

    /// <summary>
    /// 把目录里的内容（不含目录本身）压缩为 zip 文件
    /// </summary>
    public static void CreateZipFile(string dir, string zipFile)
    {
        if (File.Exists(zipFile))
        {
            // The old file is deleted first because ZipFile.Open in Create mode fails when the
            // file already exists.
            File.Delete(zipFile);
        }

        using var zip = ZipFile.Open(zipFile, ZipArchiveMode.Create);
        foreach (var file in Directory.GetFiles(dir, "*", SearchOption.AllDirectories))
        {
            // Entry names are relative paths with forward slashes: folder C:\a and file
            // C:\a\sub\x.txt give "sub/x.txt". Empty folders produce no entry.
            var entryName = file.Substring(dir.Length).TrimStart('\\', '/').Replace('\\', '/');
            zip.CreateEntryFromFile(file, entryName);
        }
    }
}
