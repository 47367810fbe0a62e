/*
 * Computes MD5 digests of files and UTF-8 strings as uppercase hex strings without separators. The
 * multi-file overload reuses one MD5 instance for all files. The single-file and async forms both
 * delegate to it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;

namespace Fenratra.Core.Utils
{
    public static class Md5Utils
    {
        /// <summary>
        /// 获取MD5检验码
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        public static string GetMD5Checksum(string filename)
        {
            // Takes the one entry that the multi-file overload returns for a one-element list.
            return GetMD5Checksum(new[] { filename }).First().Value;
        }

        /// <summary>
        /// 获取多个文件的MD5校验码
        /// </summary>
        /// <param name="files"></param>
        /// <returns></returns>
        public static Dictionary<string, string> GetMD5Checksum(IEnumerable<string> files)
        {
            Dictionary<string, string> checksums = new();

            using (MD5 md5 = MD5.Create())
            {
                foreach (var file in files)
                {
                    // FileShare.ReadWrite allows reading files that are still open for writing
                    // elsewhere. A missing file throws and aborts the whole call.
                    using (var stream = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    {
                        byte[] data = md5.ComputeHash(stream);
                        // Dictionary.Add throws on a repeated path, so each path may appear only
                        // once in files.
                        checksums.Add(file, ByteArrayToHexString(data).Replace(" ", ""));
                    }
                }
            }

            return checksums;
        }

        /// <summary>
        /// 计算字符串的md5
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public static string ComputeHash(string source)
        {
            using (var md5 = MD5.Create())
            {
                return ByteArrayToHexString(md5.ComputeHash(Encoding.UTF8.GetBytes(source))).Replace(" ", "");
            }
        }

        public static string ByteArrayToHexString(byte[] data)
        {
            var hex = new StringBuilder(data.Length * 3);
            foreach (byte b in data)
                hex.Append((Convert.ToString(b, 16)).PadLeft(2, '0').PadRight(3, ' '));
            return hex.ToString().ToUpper();
        }

        /// <summary>
        /// 获取多个文件的MD5校验码
        /// </summary>
        /// <param name="files"></param>
        /// <returns></returns>
        public static async Task<Dictionary<string, string>> GetMD5ChecksumAsync(IEnumerable<string> files)
        {
            // Runs the synchronous hashing on the thread pool and does not use asynchronous file
            // reads.
            return await Task.Run(() => GetMD5Checksum(files));
        }
    }
}
