/*
 * Reads a Chinese seaman-type passport from OCR text blocks into a new row. A block reading "PM"
 * that shares a row with "CHN" anchors the page; without it only the file name is set. Blocks left
 * of that anchor are dropped and common misreadings are corrected. Labelled fields are then looked
 * up by key, and gender, birth date, number and expiry come from the TD3 machine-readable zone.
 * Positional and MRZ fallbacks fill whatever the label lookups left empty.
 */
using Fenratra.Core.Utils;
using PaddleOCRSharp;
using PictureOcrCore.Utils;
using System;
using System.Data;
using System.Linq;
namespace PictureOcrCore.Tools
{
    /// <summary>
    /// 提取 中国护照（海员类）
    /// </summary>
    public class PassportOfChinaHYExtractor : CSharpScriptExecuteInstance
    {
        public override void Extract()
        {
            DataRow dr = NewRow();

            SetRowValue(dr, "文件名", OriginalFile);

            var table = new BlocksTable(OcrResult.TextBlocks, 0.45f);

            var allBlocks = table.GetAllBlocks().ToList();

            var 证件类型blk = allBlocks.FirstOrDefault(x => x.Text == "PM" && x.OwningRow.Blocks.Any(b => b.Text == "CHN"));


            if (证件类型blk == null)
            {
                return;
            }

            // Rebuilt from all OCR blocks, keeping only those starting more than 10 px left of the
            // anchor or further right; with the anchor at X 500, a block at 495 stays and one at
            // 490 is dropped.
            table = new BlocksTable(OcrResult.TextBlocks.Where(x => x.BoxPoints[0].X > 证件类型blk.BoxPoints[0].X - 10), 0.45f);

            allBlocks = table.GetAllBlocks().ToList();

            allBlocks.ForEach(p =>
            {
                // 纠正不准确的解析
                p.Text = p.Text
                .Replace("自期/", "日期/")
                .Replace("目期/", "日期/")
                .Replace("签发机养", "签发机关")
                .Replace("有效福至", "有效期至")
                .Replace("有效明至", "有效期至")
                .Replace("出生且期", "出生日期")
                .Replace("盗发日期", "签发日期")
                .Replace("中华<民", "中华人民")
                ;

                // && binds tighter than ||, so any text starting "发日期" is taken, while text
                // starting "签发" also needs a "期". This runs after the Replace calls, so "盗发日期" has
                // already become "签发日期".
                if (p.Text.StartsWith("发日期") || p.Text.StartsWith("签发") && p.Text.Contains("期"))
                {
                    p.Text = "签发日期";
                }
                else if (p.Text.StartsWith("自籍") || p.Text.StartsWith("国箱/"))
                {
                    p.Text = "国籍";
                }
                else if (p.Text.StartsWith("签发机") && !p.Text.StartsWith("签发机关"))
                {
                    p.Text = "签发机关";
                }

            });



            // A failed lookup writes an empty string, so the HasValue checks below decide which
            // fallbacks run.
            Action<string> setValueByKey = (key) =>
            {
                if (TryGetValue(allBlocks, key, out var val))
                {
                    SetRowValue(dr, key, val);
                }
                else
                {
                    SetRowValue(dr, key, "");
                }
            };

            // Parsed once, on the first .Value read, from the unfiltered blocks, so MRZ text left
            // of the anchor still counts.
            Lazy<PassportMrzData> mrzData = new Lazy<PassportMrzData>(() => PassportMRZParser.Parse(new BlocksTable(OcrResult.TextBlocks, 0.45f), MRZFormat.TD3));

            setValueByKey("姓名");

            SetRowValue(dr, "性别", mrzData.Value.Gender);

            setValueByKey("国籍");

            // A date the MRZ parser could not read gives null rather than a formatted string.
            SetRowValue(dr, "出生日期", mrzData.Value.BirthDate?.ToString("yyyyMMdd"));

            setValueByKey("出生地点");

            SetRowValue(dr, "证件号码", mrzData.Value.PassportNumber);

            setValueByKey("签发机关");

            SetRowValue(dr, "有效期至", mrzData.Value.ExpiryDate?.ToString("yyyyMMdd"));


            setValueByKey("签发日期");

            // An empty nationality defaults to 中国; otherwise only the part before the first slash
            // is kept, so "中国/CHINA" becomes "中国".
            if (!HasValue(dr, "国籍"))
            {
                SetRowValue(dr, "国籍", "中国");
            }
            else
            {
                string v = GetRowValue(dr, "国籍");

                if (v.Contains("/"))
                {
                    v = v.Substring(0, v.IndexOf("/"));
                    SetRowValue(dr, "国籍", v);
                }

            }
            if (!HasValue(dr, "出生地点"))
            {
                SetRowValue(dr, "出生地点", "中国");
            }
            else
            {
                string v = GetRowValue(dr, "出生地点");

                if (v.Contains("/"))
                {
                    v = v.Substring(0, v.IndexOf("/"));

                    // A single character before the slash is replaced by 中国.
                    if (v.Length == 1)
                        v = "中国";

                    SetRowValue(dr, "出生地点", v);
                }

            }

            // When the issuing authority is missing or lacks 海事局, the first block that starts with
            // 中华 and ends with 海事局 is used instead, with "<" read as 人; null is written if none
            // matches.
            if (!HasValue(dr, "签发机关") || !GetRowValue(dr, "签发机关").Contains("海事局"))
            {
                var l = allBlocks.FirstOrDefault(b => b.Text.StartsWith("中华") && b.Text.EndsWith("海事局"));

                SetRowValue(dr, "签发机关", l?.Text.Replace("<", "人"));
            }
            else
            {
                string v = GetRowValue(dr, "签发机关");

                if (v.Contains("<"))
                {
                    SetRowValue(dr, "签发机关", v.Replace("<", "人"));
                }

            }



            // The gender block on the row holding the 中国 nationality text is the positional
            // anchor: the name sits three rows above it and the issue date four rows below, each
            // taken as the first block at most 20 px left of its X.
            var 性别blk = allBlocks.FirstOrDefault(x => (x.Text == "男/M" || x.Text == "女/F") && x.OwningRow.Blocks.Any(b => b.Text.StartsWith("中国")));


            if (!HasValue(dr, "姓名"))
            {
                SetRowValue(dr, "姓名", 性别blk?.OwningRow?.PrevRow?.PrevRow?.PrevRow?.Blocks.FirstOrDefault(x => x.BoxPoints[0].X >= 性别blk.BoxPoints[0].X - 20)?.Text);

                if (!HasValue(dr, "姓名"))
                {
                    // The MRZ name is the last resort when both the label and the positional
                    // lookup fail.
                    SetRowValue(dr, "姓名", mrzData.Value.Name);
                }

            }


            if (!HasValue(dr, "签发日期"))
            {
                SetRowValue(dr, "签发日期", 性别blk?.OwningRow?.NextRow?.NextRow?.NextRow?.NextRow?.Blocks.FirstOrDefault(x => x.BoxPoints[0].X >= 性别blk.BoxPoints[0].X - 20)?.Text);
            }

            if (HasValue(dr, "签发日期"))
            {
                // Hyphens are stripped before "UAN" becomes "JAN", so "15-UAN-2020" is passed on
                // as "15JAN2020". A date that still fails to parse is cleared.
                if (DateTimeUtils.TryParseExact(GetRowValue(dr, "签发日期").Replace("-", "").Replace("UAN", "JAN"), out var date))
                {
                    SetRowValue(dr, "签发日期", date.ToString("yyyyMMdd"));
                }
                else
                {
                    SetRowValue(dr, "签发日期", string.Empty);
                }
            }

        }
    }
}
