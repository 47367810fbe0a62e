/*
 * Reads delimited text into a list of rows, each a list of field strings, using the Visual Basic
 * TextFieldParser. The path overload opens the file and delegates to the stream overload with a
 * comma delimiter, quoted fields and UTF-8.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using Microsoft.VisualBasic.FileIO;

namespace Fenratra.Core.Utils;

public static class CsvUtils
{
    /// <summary>
    /// 读取逗号分隔的 csv 文件
    /// </summary>
    public static List<List<string>> ReadCsvFile(string csvFile)
    {
        // The file stream stays open until the nested read returns, and the using then disposes
        // it.
        using var stream = File.OpenRead(csvFile);
        return ReadCsvFile(stream, ",", true, Encoding.UTF8);
    }

    /// <summary>
    /// 按分隔符读取文本数据，每行一个字段列表
    /// </summary>
    public static List<List<string>> ReadCsvFile(Stream stream, string delimiters, bool hasFieldsEnclosedInQuotes, Encoding encoding)
    {
        var rows = new List<List<string>>();
        // The third argument enables byte-order-mark detection, so a file with a BOM is read in
        // that encoding whatever encoding is passed.
        using var parser = new TextFieldParser(stream, encoding, true);
        parser.TextFieldType = FieldType.Delimited;
        parser.SetDelimiters(delimiters);
        parser.HasFieldsEnclosedInQuotes = hasFieldsEnclosedInQuotes;
        // Spaces around fields are kept exactly as written.
        parser.TrimWhiteSpace = false;
        while (!parser.EndOfData)
        {
            var fields = parser.ReadFields();
            // A null result from ReadFields adds no row.
            if (fields != null)
            {
                rows.Add(new List<string>(fields));
            }
        }

        return rows;
    }
}
