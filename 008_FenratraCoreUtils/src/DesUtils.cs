/*
 * Encrypts and decrypts strings with DES, producing and accepting Base64 text. The key and IV
 * strings are converted to bytes as ASCII, and the IV defaults to the class constant, so both
 * sides must use the same key and IV strings for a round trip.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Fenratra.Core.Utils;

public static class DesUtils
{
    private const string _iv = "IV_PLACE";
    
    /// <summary>
    /// DES 加密
    /// </summary>
    /// <param name="data"></param>
    /// <param name="key"></param>
    /// <param name="iv"></param>
    /// <returns></returns>
    public static string DESEncrypt(string data, string key, string iv = _iv)
    {
        // DES takes an 8-byte key and IV, so strings that encode to any other length make the
        // encryptor creation throw.
        var sKey = Encoding.ASCII.GetBytes(key);
        var sIv = Encoding.ASCII.GetBytes(iv);

        var des = new DESCryptoServiceProvider();
        var ms = new MemoryStream();

        var crStream = new CryptoStream(ms, des.CreateEncryptor(sKey, sIv), CryptoStreamMode.Write);
        var sWrite = new StreamWriter(crStream);
        // 写入内存流
        sWrite.Write(data);
        sWrite.Flush();
        // 将内存流关闭，才能将加密成功的写入内存流的信息输出
        crStream.FlushFinalBlock();
        sWrite.Flush();
        // GetBuffer returns the whole internal buffer, which can be longer than the data, so only
        // the first Length bytes are encoded.
        var str = Convert.ToBase64String(ms.GetBuffer(), 0, (int)ms.Length);
        return str;
    }

    
        
    /// <summary>
    /// DES 解密
    /// </summary>
    /// <param name="data"></param>
    /// <param name="key"></param>
    /// <param name="iv"></param>
    public static string DESDecrypt(string data, string key, string iv = _iv)
    {
        var sKey = Encoding.ASCII.GetBytes(key);
        var sIv = Encoding.ASCII.GetBytes(iv);
        byte[] by;
        try
        {
            by = Convert.FromBase64String(data);
        }
        catch
        {
            // Input that is not valid Base64 gives null; errors raised during decryption itself
            // are not caught here and propagate to the caller.
            return null;
        }

        var des = new DESCryptoServiceProvider();

        using (var ms = new MemoryStream(by))
        {
            using (var cStream = new CryptoStream(ms, des.CreateDecryptor(sKey, sIv), CryptoStreamMode.Read))
            {
                using (StreamReader reader = new StreamReader(cStream))
                {
                    // ReadToEnd drains the decrypting stream and decodes the text, mirroring the
                    // UTF-8 writing in DESEncrypt.
                    return reader.ReadToEnd();
                }
            }
        }
    }
}
