using PaddleOCRSharp;
using System.Collections.Generic;
using System.Linq;
using System;
using PictureOcrCore.Utils;
using PictureOcrCore.Tools;

namespace PictureOcrCore.Tools
{
    /*
                  签证 MRZ 编码规则
                  九种签证代号及顺序, 常用6种
                  居留证（第一种）：中华人民共和国居留证件（Regid cord of the people's republic of China）  JL
                  居留证（第二种）：台湾居留证（Taiwan residence certificate ）  JN
                  签证（第三种）：台湾入出境口岸签证（Taiwan Visa Granted at Port of Entry）正面  VO   
                  签证（第四种）：台湾外交部驻外机构签证（Taiwan visa of the ministry of foreign affairs） 正面  VR   常用
                  签证（第五种）：台湾签证（Visa）背面  VD
                  签证（第六种）：返回台湾通行证（Permit to Re-enter Taiwan Area）  RP
                  签证（第七种）：台湾入出境口岸签证（Taiwan Visa Granted at Port of Entry）背面 VO
                  签证（第八种）：台湾外交部驻外机构签证（Taiwan Visa of the Ministry of Foreign Affairs）背面 VR  常用
                  签证（第九种）：台湾首次签证（First Visit	Visa）  VF
                  常用签证信息
                  
                  VO + BS< + 头港代码
                  VO + BSR(返台证签)
                  VR + 国籍、地区代码
               */
    internal class VisaMRZParser
    {
        public static VisaMrzData Parse(List<TextBlock> allBlocks)
        {
            return Parse(new BlocksTable(allBlocks, 0.45f));
        }

        public static VisaMrzData Parse(BlocksTable table)
        {
            var blocks = table.GetAllBlocks().ToList();

            MrzUtils.PrepareBlocks(blocks);

            var mrzBlocks = MrzUtils.GetMrzBlocks(blocks);

            // When both MRZ lines are located they are parsed directly; otherwise the last two
            // non-empty lines of the whole page text are used.
            if (mrzBlocks[0] != null && mrzBlocks[1] != null)
            {
                return Parse(mrzBlocks[0].ConvertToPlainText(string.Empty), mrzBlocks[1].ConvertToPlainText(string.Empty));
            }
            else
            {
                string text = table.ConvertToPlainText(string.Empty);

                return Parse(text);
            }

        }

        public static VisaMrzData Parse(string mrzLines)
        {
            var lines = mrzLines.Split(Environment.NewLine, StringSplitOptions.None).Select(x => x.Trim()).Where(x => x.Length > 0).ToArray();

            if (lines.Length >= 2)
            {
                lines = lines.TakeLast(2).Select((string line) => { return line.Replace("\t", ""); }).ToArray();

                return Parse(lines[0], lines[1]);
            }

            // Fewer than two lines yield an empty result with every field null.
            return new VisaMrzData();

        }

        /// <summary>
        /// A line 1 shorter than 5 characters leaves the missing fields empty. The fields are read at fixed positions:
        /// number 0–8, nationality 10–12, birth 13–18, sex 20, expiry 21–26, personal number 28–41.
        /// </summary>
        public static VisaMrzData Parse(string mrzLine1, string mrzLine2)
        {
            mrzLine1 = mrzLine1.ToUpper();

            mrzLine2 = mrzLine2.ToUpper();

            var visaData = new VisaMrzData();

            visaData.DocumentType = MrzUtils.ExtractField(mrzLine1, 0, 2).TrimEnd('<');

            // Digits in the country code are mapped back to letters, since OCR confuses characters
            // like 0 and O.
            visaData.VisaCountryCode = MrzUtils.ReplaceNumberToLetter(MrzUtils.ExtractField(mrzLine1, 2, 3));

            visaData.VisaCountryName = MrzUtils.GetCountryName(visaData.VisaCountryCode);

            // Every "<" run is taken as a separator, so surname and given names are joined by
            // single spaces.
            var parts = mrzLine1.Substring(Math.Min(5, mrzLine1.Length)).Split(new string[] { "<" }, StringSplitOptions.None).Select(x => x.Trim()).Where(x => x.Length > 0).ToArray();


            visaData.Name = string.Join(" ", parts);


            visaData.VisaNumber = MrzUtils.ExtractField(mrzLine2, 0, 9).TrimEnd('<');

            visaData.PassportNationality = MrzUtils.ReplaceNumberToLetter(MrzUtils.ExtractField(mrzLine2, 10, 3));

            visaData.PassportNationalityName = MrzUtils.GetCountryName(visaData.PassportNationality);

            string birth = MrzUtils.ExtractField(mrzLine2, 13, 6);

            visaData.BirthDate = MrzUtils.ParseDate(birth);
            if (visaData.BirthDate.HasValue)
            {
                // Two-digit years can land in the future, e.g. "300101" read as 2030 is moved back
                // to 1930.
                if (visaData.BirthDate.Value > DateTime.Now)
                {
                    visaData.BirthDate = visaData.BirthDate.Value.AddYears(-100);
                }
            }


            // Any value other than "M" or "F" is kept as read, and filler becomes an empty string.
            visaData.Gender = MrzUtils.ExtractField(mrzLine2, 20, 1).Replace("<", "");


            if (visaData.Gender == "M")
            {
                visaData.Gender = "男";
            }
            else if (visaData.Gender == "F")
            {
                visaData.Gender = "女";
            }

            string expiry = MrzUtils.ExtractField(mrzLine2, 21, 6);

            visaData.ExpiryDate = MrzUtils.ParseDate(expiry);

            visaData.PersonalNumber = MrzUtils.ExtractField(mrzLine2, 28, 14).TrimEnd('<');

            return visaData;
        }



    }
}
