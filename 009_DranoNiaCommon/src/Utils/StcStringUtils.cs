/*
 * String helpers. InsertString places text according to an option object, and WildcardToRegex
 * turns * and ? patterns into regular expressions. GetLines splits text into lines and reports the
 * line ending it found. ParseTsv reads tab-separated text with the VisualBasic TextFieldParser,
 * and AddQuotes quotes a field containing a newline or tab so that it can be read back as one
 * field.
 */
using Microsoft.VisualBasic.FileIO;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace DranoNiaCommon.Utils
{
    public static class StcStringUtils
    {
        public class InsertStringOption
        {
            public string OriginalString { get; set; }
            public string InsertString { get; set; }
            public string InsertPositionCtgr { get; set; }
            public bool InsertByIndex { get; set; }
            public int InsertIndex { get; set; }
            public bool RightToLeft { get; set; }
            public bool InsertByAfterString { get; set; }
            public string AfterString { get; set; }
            public bool InsertByBeforeString { get; set; }
            public string BeforeString { get; set; }
        }

        public static string InsertString(InsertStringOption option)
        {
            var txt = option.OriginalString;

            // The options are checked in a fixed order: Start, End, index, after-string,
            // before-string. The first that applies wins, and a Start or End match ignores every
            // other setting. If none applies, the text is returned unchanged.
            if (option.InsertPositionCtgr == FileNamePosition.Start)
            {
                return option.InsertString + txt;
            }

            if (option.InsertPositionCtgr == FileNamePosition.End)
            {
                return txt + option.InsertString;
            }

            if (option.InsertByIndex)
            {
                if (option.RightToLeft)
                {
                    // Worked example: with RightToLeft, "abcdef" and InsertIndex 2 give index 4,
                    // so the result is "abcd" + insert + "ef". An index larger than the length is
                    // clamped to the start. Neither branch clamps a negative InsertIndex, and
                    // Insert throws for it.
                    var index = txt.Length - option.InsertIndex;
                    index = index < 0 ? 0 : index;
                    return txt.Insert(index, option.InsertString);
                }
                else
                {
                    var index = option.InsertIndex;
                    index = index > txt.Length ? txt.Length : index;
                    return txt.Insert(index, option.InsertString);
                }
            }

            if (option.InsertByAfterString)
            {
                if (!string.IsNullOrEmpty(option.AfterString))
                {
                    // Only the first occurrence is used, and IndexOf(string) compares
                    // culture-sensitively. For example, "a_b_c" with AfterString "_" and insert
                    // "X" gives "a_Xb_c".
                    int foundIndex = txt.IndexOf(option.AfterString);
                    if (foundIndex != -1)
                    {
                        return txt.Insert(foundIndex + option.AfterString.Length, option.InsertString);
                    }
                }
            }

            if (option.InsertByBeforeString)
            {
                if (!string.IsNullOrEmpty(option.BeforeString))
                {
                    int foundIndex = txt.IndexOf(option.BeforeString);
                    if (foundIndex != -1)
                    {
                        // Here the text goes in front of the first occurrence, so "a_b_c" with
                        // BeforeString "_" gives "aX_b_c". A missing match falls through to the
                        // original text.
                        return txt.Insert(foundIndex, option.InsertString);
                    }
                }
            }

            return txt;
        }

        // 这个方法将通配符转换为适用的正则表达式
        public static string WildcardToRegex(string wildcardPattern, bool addBeginEnd = true)
        {
            // 首先，转义所有正则表达式的特殊字符，除了* 和 ?
            string regexPattern = Regex.Escape(wildcardPattern)
                .Replace(@"\?", ".") // ? 匹配单个任意字符
                .Replace(@"\*", ".*"); // * 匹配任意数量的任意字符

            if (addBeginEnd)
            {
                // 根据通配符的常规用法，确保整个字符串匹配而非部分匹配
                regexPattern = "^" + regexPattern + "$";
            }
            return regexPattern;
        }

        public static (string lineChar, string[] lines) GetLines(string text)
        {
            string[] lines;
            string lineChar = string.Empty;
            // Any "\r\n" makes the method strip every '\r' and split on '\n', reporting "\r\n"
            // even for mixed endings. Text without '\n' gives an empty lineChar and a single line.
            // A trailing newline produces an empty last element.
            if (text.Contains("\r\n"))
            {
                lineChar = "\r\n";
                lines = text.Replace("\r", "").Split(new[] { "\n" }, StringSplitOptions.None);
            }
            else if (text.Contains("\n"))
            {
                lineChar = "\n";
                lines = text.Split(new[] { lineChar }, StringSplitOptions.None);
            }
            else
            {
                lines = new[] { text };
            }

            return (lineChar, lines);
        }

        public static List<string[]> ParseTsv(this string text)
        {
            var rows = new List<string[]>();
            // The text is encoded as UTF-8 and read back through the parser from memory.
            using (var stream = new MemoryStream(Encoding.UTF8.GetBytes(text)))
            using (var parser = new TextFieldParser(stream))
            {
                // The parser splits on tabs only. When parsing quoted fields, which is the
                // parser's default, a field written by AddQuotes comes back with its tabs and
                // newlines intact.
                parser.TrimWhiteSpace = false; // 设置为 false，保留单元格中的空格
                parser.TextFieldType = FieldType.Delimited;
                parser.Delimiters = new[] { "\t" };
                while (!parser.EndOfData)
                {
                    var cols = parser.ReadFields();
                    if (cols == null)
                    {
                        // A null row ends the loop early rather than being added.
                        break;
                    }
                    rows.Add(cols);
                }
            }
            return rows;
        }

        // 添加双引号
        public static string AddQuotes(this string txt)
        {
            if (string.IsNullOrEmpty(txt))
            {
                return txt;
            }

            // 有换行符或者制表符
            if (txt.Contains("\n") || txt.Contains("\t"))
            {
                // Embedded quotes are doubled before wrapping. For example, a field holding a tab
                // and the text b"c becomes the same text with the quote doubled, wrapped in
                // quotes. Text with quotes but no tab or newline is returned as it is.
                return "\"" + txt.Replace("\"", "\"\"") + "\"";
            }
            return txt;
        }
    }
}
