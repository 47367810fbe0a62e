/*
 * Parses passport MRZ lines into PassportMrzData through a chain of overloads. Raw blocks are
 * grouped into a BlocksTable, and the table's blocks are normalised and searched for the "<<<<"
 * row and the row after it. If both rows are found, their text is parsed; otherwise the whole
 * table text is split into lines and the last two are used. The two-line overload reads fixed
 * character positions and sets IsValid from three check digits.
 */
using PictureOcrCore.Tools;
using PictureOcrCore.Utils;

using System;
using System.Collections.Generic;
using System.Linq;


using TextBlock = PaddleOCRSharp.TextBlock;

namespace PictureOcrCore.Tools
{
    public class PassportMRZParser
    {
        /// <summary>
        /// 解析护照 
        /// </summary>
        /// <param name="allBlocks"></param>
        /// <param name="format"></param>
        /// <returns></returns>
        public static PassportMrzData Parse(List<TextBlock> allBlocks, MRZFormat format = MRZFormat.TD3)
        {
            var blocksTable = new Utils.BlocksTable(allBlocks,0.45F);
            return Parse(blocksTable, format);
           
        }
        public static PassportMrzData Parse(BlocksTable table, MRZFormat format = MRZFormat.TD3)
        {
            // PrepareBlocks removes short blocks only from this copied list and rewrites the Text
            // of the block objects it holds.
            var allBlocks = table.GetAllBlocks().ToList();

            MrzUtils.PrepareBlocks(allBlocks);

            var lastTwoRows = MrzUtils.GetMrzBlocks(allBlocks);

            // if not found mrz , parsed all txt
            if (lastTwoRows[0] != null && lastTwoRows[1] != null)
            {
                // Row text is joined without separators. Both calls here pass TD3 whatever format
                // was given.
                return Parse(lastTwoRows[0].ConvertToPlainText(string.Empty), lastTwoRows[1].ConvertToPlainText(string.Empty), MRZFormat.TD3);
            }

            return Parse(table.ConvertToPlainText(string.Empty), MRZFormat.TD3);
        }
        public static PassportMrzData Parse(string mrzLines, MRZFormat format = MRZFormat.TD3)
        {
            // Text is split on Environment.NewLine and empty lines are dropped. The last two lines
            // are used with tabs removed; fewer than two lines give an empty result with IsValid
            // false.
            var lines = mrzLines.Split(Environment.NewLine, StringSplitOptions.None).Select(x => x.Trim()).Where(x => x.Length > 0).ToArray();

            if (lines.Length >= 2)
            {
                lines = lines.TakeLast(2).Select(line => line.Replace("\t", "")).ToArray();
                return Parse(lines[0], lines[1], format);
            }
            return new PassportMrzData();
        }

        public static PassportMrzData Parse(string mrzLine1, string mrzLine2, MRZFormat format = MRZFormat.TD3)
        {
            mrzLine1 = mrzLine1.ToUpper();
            mrzLine2 = mrzLine2.ToUpper();

            var result = new PassportMrzData();

            if (format == MRZFormat.TD3 || format == MRZFormat.TD2)
            {
                // Line 1: positions 0-1 are the type, 2-4 the issuing code, then the name with "<"
                // as separators; a shorter line leaves the missing fields empty.
                result.DocumentType = MrzUtils.ExtractField(mrzLine1, 0, 2).TrimEnd('<');
                result.CountryCode = MrzUtils.ReplaceNumberToLetter(MrzUtils.ExtractField(mrzLine1, 2, 3));
                result.CountryName = MrzUtils.GetCountryName(result.CountryCode);

                // AUTHORITY<<SURNAME<GIVENNAMES<<

                string[] nameParts = mrzLine1.Substring(Math.Min(5, mrzLine1.Length)).Split(new[] { "<" }, StringSplitOptions.None).Select(x => x.Trim()).Where(x => x.Length > 0).ToArray();
                // The name is read from position 5 on, split at every "<", with empty pieces
                // dropped and the rest joined by spaces: "P<CHNZHANG<<SAN<<<<" gives "ZHANG SAN".
                result.Name = string.Join(" ", nameParts);
            }

            if (format == MRZFormat.TD3)
            {
                // The passport number occupies positions 0–8 with fillers removed, and position 9
                // holds its check digit; nationality follows at 10–12.
                result.PassportNumber = MrzUtils.ExtractField(mrzLine2, 0, 9).Replace("<", "");
                result.Nationality = MrzUtils.ReplaceNumberToLetter(MrzUtils.ExtractField(mrzLine2, 10, 3));
                result.NationalityName = MrzUtils.GetCountryName(result.Nationality);

                string birthStr = MrzUtils.ExtractField(mrzLine2, 13, 6);
                result.BirthDate = MrzUtils.ParseDate(birthStr);

                // 日期顺延，当日<=今天，智能数字转换错误，缺失20
                if (result.BirthDate.HasValue)
                {
                    // ParseDate always adds 2000, so a birth date later than now is moved back a
                    // century: "850312" becomes 2085 and then 1985-03-12. Expiry dates get no such
                    // correction.
                    if (result.BirthDate.Value > DateTime.Now)
                        result.BirthDate = result.BirthDate.Value.AddYears(-100);
                }

                // Position 20 holds the sex; M and F are mapped, and any other character is kept
                // as read.
                result.Gender = MrzUtils.ExtractField(mrzLine2, 20, 1).Replace("<", "");
                if (result.Gender == "M")
                {
                    result.Gender = "男";
                }
                else if (result.Gender == "F")
                {
                    result.Gender = "女";
                }

                string expiryStr = MrzUtils.ExtractField(mrzLine2, 21, 6);
                result.ExpiryDate = MrzUtils.ParseDate(expiryStr);

                // Positions 28–41 hold the personal number, with trailing fillers trimmed.
                result.PersonalNumber = MrzUtils.ExtractField(mrzLine2, 28, 14).TrimEnd('<');

                // A line 2 too short for the check digits is not valid.
                result.IsValid = mrzLine2.Length > 27 && CheckDigitValid(mrzLine2, 0, 9, mrzLine2[9]) &&
                                CheckDigitValid(mrzLine2, 13, 6, mrzLine2[19]) &&
                                CheckDigitValid(mrzLine2, 21, 6, mrzLine2[27]);
            }

            return result;
        }

        /// <summary>
        /// The weights 7, 3, 1 repeat across the segment. Digits count as themselves, letters as
        /// A=10 through Z=35, and "&lt;" as 0; the sum modulo 10 must equal the check character,
        /// where "&lt;" means 0. Example: "520727" gives 35+6+0+49+6+7=103, so the check digit is
        /// 3. Any other character, or an unparsable check character, yields false.
        /// </summary>
        private static bool CheckDigitValid(string line, int start, int length, char checkDigitChar)
        {
            try
            {
                string segment = line.Substring(start, length);
                int check = checkDigitChar == '<' ? 0 : int.Parse(checkDigitChar.ToString());
                int total = 0;
                int[] weights = new[] { 7, 3, 1 };

                for (int j = 0; j < segment.Length; j++)
                {
                    char c = segment[j];
                    int value;

                    if (char.IsDigit(c))
                        value = c - '0';
                    else if (char.IsLetter(c))
                        value = char.ToUpper(c) - 'A' + 10;
                    else if (c == '<')
                        value = 0;
                    else
                        return false;

                    total += value * weights[j % 3];
                }

                return total % 10 == check;
            }
            catch
            {
                return false;
            }
        }
    }

}
