/*
 * Path helpers for three tasks: mapping a file from one base folder into another while keeping its
 * subfolders, removing characters the platform rejects in names or paths, and comparing two paths
 * after normalising them.
 */
using System;
using System.IO;

namespace Fenratra.Core.Utils
{
    public static class PathUtils
    {
        /// <summary>
        /// baseDir 下的文件在 newDir 下的对应路径（保持子目录结构，子目录不存在时创建）；
        /// 不在 baseDir 下的文件只返回文件名（相对路径），不创建目录
        /// </summary>
        public static string GetNewFilePath(string baseDir, string baseDirFilePath, string newDir)
        {
            var relativePath = Path.GetRelativePath(baseDir, baseDirFilePath);
            // A file outside baseDir gives a relative path that starts with "..\" or, on another
            // drive, a rooted path. For example, base C:\a and file C:\b\x.txt give ..\b\x.txt, so
            // only x.txt is returned.
            if (Path.IsPathRooted(relativePath) || relativePath.StartsWith(".." + Path.DirectorySeparatorChar))
            {
                return Path.GetFileName(baseDirFilePath);
            }
            var newFilePath = Path.Combine(newDir, relativePath);
            // Missing folders under newDir are created as a side effect, even though the method
            // only returns a path.
            Directory.CreateDirectory(Path.GetDirectoryName(newFilePath));
            return newFilePath;
        }

        /// <summary>
        /// 去除Windows非法文件名的字符
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        public static string RemoveInvalidFileNameChars(string filename)
        {
            var result = filename;
            foreach (char invalidChar in Path.GetInvalidFileNameChars())
            {
                // Characters are removed rather than replaced, so "a:b" becomes "ab". The invalid
                // set depends on the platform the code runs on.
                result = result.Replace(invalidChar.ToString(), "");
            }

            return result;
        }

        public static string RemoveInvalidPathChars(string path)
        {
            var result = path;
            foreach (char invalidChar in Path.GetInvalidPathChars())
            {
                result = result.Replace(invalidChar.ToString(), "");
            }

            return result;
        }

        public static bool IsSamePath(this string path1, string path2)
        {
            path1 = Path.GetFullPath(path1).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            path2 = Path.GetFullPath(path2).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            // Paths are compared in full form, without trailing separators and ignoring case, so
            // C:\Dir\ and c:\dir match. Relative inputs resolve against the current directory.
            return string.Equals(path1, path2, StringComparison.OrdinalIgnoreCase);
        }
    }
}
