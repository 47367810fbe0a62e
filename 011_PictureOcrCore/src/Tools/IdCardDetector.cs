/*
 * Extracts the fields of a Chinese resident ID card from OCR text blocks into one result row,
 * using the column and row helpers of the base script class. Extract runs ExtractV2, which
 * searches a filtered block list by label prefix: a label standing alone takes the following
 * block's text, and a label with text attached yields the rest of that block. Fallbacks then split
 * a combined sex-and-ethnicity value, accept a date-shaped block placed just before the address,
 * join the blocks between the address and ID-number labels, and take any 18-character digit/X
 * block as the ID number. ExtractV1 instead walks the blocks once, tracking the last label seen
 * and which fields are already filled.
 */
using Fenratra.Core.Utils;

using PaddleOCRSharp;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

using TextBlock = PaddleOCRSharp.TextBlock;
using PictureOcrCore.Utils;

namespace PictureOcrCore.Tools
{
    public class IdCardDetector : CSharpScriptExecuteInstance
    {
        public override void Extract()
        {
            ExtractV2();
        }

        public void ExtractV2()
        {
            // The nine output columns are declared only while IsResultDataInited is false.
            if (!IsResultDataInited)
            {
                AddColumn("文件名");
                AddColumn("姓名");
                AddColumn("性别");
                AddColumn("民族");
                AddColumn("出生");
                AddColumn("住址");
                AddColumn("公民身份号码");
                AddColumn("签发机关");
                AddColumn("有效期限");
            }

            var dr = NewRow();
            SetRowValue(dr, "文件名", OriginalFile);

            // Null and empty blocks are dropped here, so every IndexOf below gives a position in
            // this filtered list, not in OcrResult.TextBlocks.
            var blocks = OcrResult.TextBlocks.Where(x => x != null && !string.IsNullOrEmpty(x.Text)).ToList();

            // Finds the first block starting with any key. If that block is exactly as long as the
            // label, the value is the next block's text; otherwise it is the text after the label.
            // Only keys[0].Length is used to cut, so every alternative key must be as long as the
            // first, as in each call here. Example: "性别男" gives "男", and a bare "性别" followed by
            // "男" also gives "男". It returns empty for no keys, no match, or a bare label in the
            // last block.
            Func<string[], string> nextOrSpecifiedType = keys =>
            {
                if (keys.Length == 0)
                {
                    return string.Empty;
                }

                var block = blocks.FirstOrDefault(x => StartsWithAny(x.Text, keys));
                if (block != null)
                {
                    if (block.Text.Length == keys[0].Length)
                    {
                        var index = blocks.IndexOf(block);
                        if (index + 1 < blocks.Count)
                        {
                            return blocks[index + 1].Text;
                        }
                    }
                    else
                    {
                        return block.Text.Substring(keys[0].Length);
                    }
                }

                return string.Empty;
            };

            dr["姓名"] = nextOrSpecifiedType(["姓名", "姓客"]);
            dr["性别"] = nextOrSpecifiedType(["性别"]);
            dr["民族"] = nextOrSpecifiedType(["民族", "民旅"]);

            //有的是 性别男 民族汉
            if (!HasValue(dr, "民族") && dr["性别"].ToString()!.Length > 1)
            {
                // With no ethnicity found and a sex value longer than one character, the block
                // held both, e.g. "男民族汉": the first character becomes the sex, and if the rest
                // starts with either ethnicity label, the text after its two characters ("汉")
                // becomes the ethnicity.
                var sexAndNation = (string)dr["性别"];

                dr["性别"] = StringUtils.Left(sexAndNation, 1);

                sexAndNation = sexAndNation.Substring(1);
                if (StartsWithAny(sexAndNation, ["民族", "民旅"]))
                {
                    dr["民族"] = sexAndNation.Substring(2);
                }
            }

            dr["出生"] = nextOrSpecifiedType(["出生"]);
            if (!HasValue(dr, "出生"))
            {
                // Without a birth label, the first block matching the wildcard "*年*月*日" is
                // accepted only if the next block starts with an address label.
                var birthBlock = blocks.FirstOrDefault(x => StringUtils.IsMatchWildcard("*年*月*日", x.Text, RegexOptions.IgnoreCase));
                if (birthBlock != null)
                {
                    var birthIndex = blocks.IndexOf(birthBlock);
                    if (birthIndex + 1 < blocks.Count && StartsWithAny(blocks[birthIndex + 1].Text, ["住址", "佳址"]))
                    {
                        dr["出生"] = birthBlock.Text;
                    }
                }
            }
            // The address is the text after the two-character label plus every block strictly
            // between the address label and the ID-number label, joined without separators. It
            // stays unset unless both labels are found. If the ID label comes first, the loop adds
            // nothing.
            var blockAddr = blocks.FirstOrDefault(x => StartsWithAny(x.Text, ["住址", "佳址"]));
            var blockIdCard = blocks.FirstOrDefault(x => StartsWithAny(x.Text, ["公民身份号码"]));
            if (blockAddr != null && blockIdCard != null)
            {
                var sb = new StringBuilder();

                var start = blocks.IndexOf(blockAddr) + 1;
                if (blockAddr.Text.Length > 2)
                {
                    sb.Append(blockAddr.Text.Substring(2));
                }

                var end = blocks.IndexOf(blockIdCard);
                for (var i = start; i < end; i++)
                {
                    sb.Append(blocks[i].Text);
                }
                // These words are removed wherever they occur in the joined address, not only at
                // its ends.
                sb.Replace("中国", "").Replace("CHINA", "");

                dr["住址"] = sb.ToString();
            }
            dr["公民身份号码"] = nextOrSpecifiedType(["公民身份号码"]);

            if (!HasValue(dr, "公民身份号码") || dr["公民身份号码"].ToString()!.Length < 18)
            {
                // A missing value or one shorter than 18 characters is replaced by the first block
                // of exactly 18 characters drawn from digits and uppercase X; a lowercase x does
                // not match. If no such block exists, the short value stays.
                const string number = "0123456789X";
                var block = blocks.FirstOrDefault(x => x.Text.Length == 18 && x.Text.All(b => number.Contains(b)));
                if (block != null)
                {
                    dr["公民身份号码"] = block.Text;
                }
            }

            dr["签发机关"] = nextOrSpecifiedType(["签发机关"]);
            dr["有效期限"] = nextOrSpecifiedType(["有效期限"]);

            var sex = GetRowValue(dr, "性别");
            if (sex != "男" && sex != "女")
            {
                // This search runs over the unfiltered OcrResult.TextBlocks and needs a block that
                // is exactly "男" or "女"; with no match, null is passed as the sex.
                var sexBlock = OcrResult.TextBlocks.FirstOrDefault(x => x.Text == "男" || x.Text == "女");
                SetRowValue(dr, "性别", sexBlock?.Text);
            }
        }

        /// <summary>
        /// Each block is trimmed and the country and card-title blocks are skipped. A block
        /// starting with a label sets field and the value. Other blocks are routed by the current
        /// field and by valuesStatus.
        /// </summary>
        public void ExtractV1()
        {
            if (!IsResultDataInited)
            {
                AddColumn("文件名");
                AddColumn("姓名");
                AddColumn("性别");
                AddColumn("民族");
                AddColumn("出生");
                AddColumn("住址");
                AddColumn("公民身份号码");
                AddColumn("签发机关");
                AddColumn("有效期限");
            }

            var dr = NewRow();
            SetRowValue(dr, "文件名", OriginalFile);

            var field = string.Empty;
            var prevText = string.Empty;
            // Records which fields are already filled, so a name or ID number is not overwritten
            // and unlabelled text can be routed to the right field.
            var valuesStatus = new Dictionary<string, bool>
            {
                { "姓名", false },
                { "性别", false },
                { "民族", false },
                { "出生", false },
                { "住址", false },
                { "公民身份号码", false },
                { "签发机关", false },
                { "有效期限", false }
            };

            foreach (var tb in OcrResult.TextBlocks.Where(x => x != null && !string.IsNullOrEmpty(x.Text)))
            {
                var text = tb.Text.Trim();
                if (text == "中华人民共和国" || text == "居民身份证")
                {
                    continue;
                }

                if (EqualsAny(text, ["姓名", "姓客"]))
                {
                    // A bare name label only sets field; the next block that does not start with
                    // the sex label becomes the name.
                    field = "姓名";
                    continue;
                }
                else if (EqualsAny(field, ["姓名", "姓客"]) && !valuesStatus["姓名"] && !StartsWithAny(text, "性别"))
                {
                    dr["姓名"] = text;
                    field = "姓名";
                    valuesStatus["姓名"] = true;
                }
                else if (text.StartsWith("姓名") || (!valuesStatus["姓名"] && text.StartsWith("姓客")))
                {
                    field = "姓名";
                    if (text.Length > 2)
                    {
                        dr["姓名"] = text.Substring(2); //"姓名".Length
                    }
                    else
                    {
                        dr["姓名"] = prevText;
                    }
                    valuesStatus["姓名"] = true;
                }
                else if (text.StartsWith("性别"))
                {
                    if (text.Contains("民族") || text.Contains("民旅"))
                    {
                        field = "民族";

                        // When sex and ethnicity share a block, e.g. "性别男民族汉", pos is the label
                        // index 3, sex is text from index 2 for pos-2 characters ("男"), and
                        // ethnicity is everything after pos+2 ("汉").
                        int pos = 0;
                        if (text.Contains("民族"))
                        {
                            pos = text.IndexOf("民族");
                        }
                        else if (text.Contains("民旅"))
                        {
                            pos = text.IndexOf("民旅");
                        }

                        dr["性别"] = text.Substring(2, pos - 2);
                        dr["民族"] = text.Substring(pos + 2);
                    }
                    else
                    {
                        field = "性别";
                        dr["性别"] = text.Substring(2);
                    }
                    valuesStatus["性别"] = true;
                }
                else if (text.StartsWith("民族") || (!valuesStatus["民族"] && text.StartsWith("民旅")))
                {
                    field = "民族";
                    dr["民族"] = text.Substring(2);
                    valuesStatus["民族"] = true;
                }
                else if (text.StartsWith("出生"))
                {
                    field = "出生";
                    dr["出生"] = text.Substring(2);
                    valuesStatus["出生"] = true;
                }
                else if (text.StartsWith("住址"))
                {
                    field = "住址";
                    dr["住址"] = text.Substring(2);
                    valuesStatus["住址"] = true;
                }
                else if (text.StartsWith("公民身份号码"))
                {
                    field = "公民身份号码";
                    // The label is six characters long, and the remainder is cut to 18 characters.
                    // The field counts as filled only if something remained, so a bare label lets
                    // the next unlabelled block supply the number.
                    var idNumber = text.Substring(6).Trim();
                    if (idNumber.Length > 18)
                    {
                        idNumber = StringUtils.Left(idNumber, 18);
                    }
                    dr["公民身份号码"] = idNumber;
                    valuesStatus["公民身份号码"] = idNumber.Length > 0;
                }
                // 签发机关杭州市公安局上城区分局
                else if (text.StartsWith("签发机关") || text.Contains("公安局"))
                {
                    // A block containing "公安局" is taken whole even without the label.
                    field = "签发机关";
                    dr["签发机关"] = text.StartsWith("签发机关") ? text.Substring(4) : text;
                    valuesStatus["签发机关"] = true;
                }
                else if (text.StartsWith("有效期限"))
                {
                    field = "有效期限";
                    dr["有效期限"] = text.Substring(4);
                    valuesStatus["有效期限"] = true;
                }
                else
                {
                    // 有时公民号码与其它部分不属于同一行
                    if (!valuesStatus["公民身份号码"] && text.Length == 18 && text.All(x => "0123456789Xx".Contains(x)))
                    {
                        // The first 18-character block of digits or X/x is taken wherever it
                        // appears, as long as no ID number has been recorded yet.
                        dr["公民身份号码"] = text;
                        valuesStatus["公民身份号码"] = true;
                    }
                    else if (field == "公民身份号码" && !valuesStatus["公民身份号码"])
                    {
                        dr["公民身份号码"] = text;
                        valuesStatus["公民身份号码"] = true;
                    }
                    else
                    {
                        // Once an address exists, every later unmatched block is appended to it,
                        // because its status stays true. Otherwise the text extends the ID number
                        // or issuing authority, or fills the validity period only while it is
                        // still empty.
                        if (valuesStatus["住址"])
                        {
                            dr["住址"] = dr["住址"] + text;
                        }
                        else if (field == "公民身份号码" || field == "签发机关")
                        {
                            dr[field] = dr[field] + text;
                        }
                        else if (field == "有效期限")
                        {
                            if (HasValue(dr, field))
                            {
                                continue;
                            }

                            dr[field] = dr[field] + text;
                        }
                    }
                }
                // Blocks that hit continue do not update prevText.
                prevText = text;
            }
        }

        /// <summary>
        /// Returns false for empty text or when every prefix is empty; otherwise it uses the
        /// culture-sensitive StartsWith(string). An empty prefix mixed with non-empty ones matches
        /// any text.
        /// </summary>
        private bool StartsWithAny(string text, params string[] startTexts)
        {
            if (string.IsNullOrEmpty(text) || startTexts.All(x => string.IsNullOrEmpty(x)))
                return false;
            return startTexts.Any(x => text.StartsWith(x));
        }

        /// <summary>
        /// An ordinal equality test against each candidate; it returns false for empty text or when
        /// all candidates are empty.
        /// </summary>
        private bool EqualsAny(string text, params string[] texts)
        {
            if (string.IsNullOrEmpty(text) || texts.All(x => string.IsNullOrEmpty(x)))
                return false;
            return texts.Any(x => x.Equals(text));
        }
    }
}
