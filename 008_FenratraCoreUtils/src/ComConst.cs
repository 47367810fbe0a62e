/*
 * Text encodings offered for text files, each paired with a display label; GBK is obtained through
 * its code page, 936.
 */
using System.Collections.Generic;
using System.Text;

namespace Fenratra.Core.Utils;

public static class ComConst
{
    /// <summary>
    /// 文本文件可选的编码
    /// </summary>
    public static List<KeyValuePair<string, Encoding>> TextFileEncodings { get; } = new()
    {
        new("GBK", Encoding.GetEncoding(936)),
        new("UTF-8", Encoding.UTF8),
        new("Unicode", Encoding.Unicode),
        new("BigEndianUnicode", Encoding.BigEndianUnicode),
    };
}
