/*
 * Builds a short hex identifier from a new GUID's bytes minus the current ticks. With a separator,
 * the result is zero-padded to 16 digits and split into four groups of four.
 */
using System;

namespace Fenratra.Core.Utils;

public static class GuidUtils
{
    /// <summary>
    /// 生成短 GUID
    /// </summary>
    /// <returns></returns>
    public static string NewShortString(string split = null)
    {
        long x = 1;
        foreach (byte b in Guid.NewGuid().ToByteArray())
        {
            x *= (b + 1);
        }
            
        var res = string.Format("{0:x}", x - DateTime.Now.Ticks);
        if (!string.IsNullOrEmpty(split))
        {
            // For example, "1a2b3c" pads to "00000000001a2b3c" and with "-" becomes
            // "0000-0000-001a-2b3c".
            res = res.PadLeft(16, '0');
            res = $"{res[..4]}{split}{res.Substring(4, 4)}{split}{res.Substring(8, 4)}{split}{res.Substring(12, 4)}";
        }

        return res;
    }
}
