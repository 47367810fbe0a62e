/*
 * Helpers for reading machine-readable zone text from OCR blocks: a country-code table loaded once
 * from CountryCode.dict in the application start folder, block text normalisation, location of the
 * two MRZ rows, and fixed-position field and date parsing. PrepareBlocks is meant to run before
 * GetMrzBlocks, since the search for "<<<<" depends on its character replacements.
 */
using PictureOcrCore.Utils;

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

using Application = System.Windows.Forms.Application;

using TextBlock = PaddleOCRSharp.TextBlock;

namespace PictureOcrCore.Tools
{
    public static class MrzUtils
    {
        /// <summary>
        /// Filled only by the static constructor. Each line is split at its first tab into code and
        /// name, a repeated code overwrites the earlier entry, and a missing file leaves the table
        /// empty, so GetCountryName returns codes unchanged.
        /// </summary>
        private static readonly Dictionary<string,string> CountryDict = new();
        static MrzUtils()
        {
            var countryDictFile = Path.Combine(Application.StartupPath, "CountryCode.dict");
            if (File.Exists(countryDictFile))
            {
                using (StreamReader sr = new StreamReader(countryDictFile))
                {
                    while (!sr.EndOfStream)
                    {
                        var text = sr.ReadLine();

                        if (string.IsNullOrWhiteSpace(text))
                            continue;
                        var words = text.Split(new[] { '\t' }, 2);
                        if (words.Length == 2)
                        {
                            CountryDict[words[0].Trim()] = words[1].Trim();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 替换查找的
        /// </summary>
        /// <param name="allBlocks"></param>
        public static void PrepareBlocks(List<Utils.Block> allBlocks)
        {
            // 替换并去掉干扰符号
            foreach (var tb in allBlocks)
            {
                // Maps "《", "人" and ">" to the filler "<", removes spaces, maps "℃" to C and the
                // Greek capital Rho to Latin P, then uppercases. The block objects are changed in
                // place.
                tb.Text = tb.Text.Replace("《", "<").Replace("人", "<").Replace(">", "<")
                    .Replace(" ", "")
                    .Replace("℃", "C")
                    .Replace("Ρ", "P")
                    .ToUpper();
            }
            // Blocks shorter than 10 characters after normalisation are removed from the caller's
            // list.
            allBlocks.RemoveAll(x => x.Text.Length < 10);
        }

        /// <summary>
        /// 获取MRZ
        /// </summary>
        /// <param name="allBlocks"></param>
        /// <returns>长度为2</returns>
        public static BlocksRow[] GetMrzBlocks(List<Block> allBlocks)
        {
            // Both slots start null. The caller must check each one: slot 1 stays null when the
            // row has no next row, and both stay null when no block contains "<<<<".
            var mrzBlocks = new BlocksRow[2];
            // 查找最后那行，默认情况下，这两行文字应该是在同一个块里
            var block = allBlocks.FirstOrDefault(x => x.Text.Contains("<<<<"));
            if (block == null)
            {
                return mrzBlocks;
            }
            mrzBlocks[0] = block.OwningRow!;
            if (block.OwningRow?.NextRow != null)
            {
                mrzBlocks[1] = block.OwningRow.NextRow;
            }

            return mrzBlocks;
        }

        public static string GetCountryName(string countryCode)
        {
            if(!CountryDict.TryGetValue(countryCode, out var name))
                return countryCode;
            return name;
        }
        /// <summary>
        /// 替换数字为字母
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static string ReplaceNumberToLetter(string input)
        {
            return input.Replace("0", "O").Replace("1", "I");
        }
        /// <summary>
        /// Returns empty instead of throwing when the line cannot hold the whole field, e.g. a
        /// 12-character line with start 10 and length 3.
        /// </summary>
        public static string ExtractField(string line, int start, int length)
        {
            if (line.Length >= start + length)
                return line.Substring(start, length);
            return "";
        }

        public static DateTime? ParseDate(string dateStr)
        {
            if (dateStr.Length != 6 || !Regex.IsMatch(dateStr, @"^[0-9]+$"))
                return null;

            // Years always land in 2000–2099, so "850312" becomes 2085-03-12. An impossible month
            // or day, such as "991332", makes the DateTime constructor throw, and the method
            // returns null.
            int year = int.Parse(dateStr.Substring(0, 2)) + 2000;
            int month = int.Parse(dateStr.Substring(2, 2));
            int day = int.Parse(dateStr.Substring(4, 2));

            try
            {
                return new DateTime(year, month, day);
            }
            catch
            {
                return null;
            }
        }
    }
}
