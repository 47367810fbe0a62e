/*
 * Reads a Taiwan resident travel permit for the mainland into a new row. Spaces and odd dot and
 * dash glyphs are normalised, then the title block anchors everything; without it only the file
 * name is set. Name, gender, birth date and validity are found by row position or text shape. The
 * issuing-authority block then splits into authority and place and locates the document number and
 * issue count below it.
 */
using Fenratra.Core.Utils;
using PictureOcrCore.Utils;
using System;
using System.Data;
using System.Linq;

namespace PictureOcrCore.Tools
{
    /// <summary>
    /// 台湾居民来往大陆通行证
    /// </summary>
    public class TwIdPassCardDetector : CSharpScriptExecuteInstance
    {
        public override void Extract()
        {
            DataRow dr = NewRow();

            SetRowValue(dr, "文件名", OriginalFile);

            var table = new BlocksTable(OcrResult.TextBlocks, 0.45f);


            var allBlocks = table.GetAllBlocks().ToList();

            foreach (var p in allBlocks)
            {
                p.Text = p.Text.Replace(" ", "").Replace("・", ".").Replace("—", "-");
            }

            var block = allBlocks.Where(x => x.Text.StartsWith("台湾居民来往大陆通行证")).FirstOrDefault();

            if (block == null)
            {
                return;
            }

            // The name is the first block longer than one character in the row after the title.
            if (block.OwningRow.NextRow != null)
            {
                block = block.OwningRow.NextRow.Blocks.FirstOrDefault(x => x.Text.Length > 1);
                SetRowValue(dr, "姓名", block?.Text);
            }

            block = allBlocks.FirstOrDefault(x => x.Text == "男" || x.Text == "女");
            SetRowValue(dr, "性别", block?.Text);

            // Birth date is taken from the gender row; when no gender block is found, block is
            // null and this is skipped.
            block = block?.OwningRow.Blocks.FirstOrDefault(x => DateTime.TryParse(x.Text, out _));

            if (block != null)
            {
                SetRowValue(dr, "出生日期", block.Text);
            }

            // A validity range like "2020.01.01-2025.01.01" is 10 + 1 + 10 = 21 characters.
            block = allBlocks.FirstOrDefault(x => x.Text.Length == 21 && x.Text.Contains("-"));
            if (block != null)
            {
                SetRowValue(dr, "有效期限", block.Text);
            }

            block = allBlocks.FirstOrDefault(x => x.Text.StartsWith("中华人民共和国"));

            if (block != null)
            {
                string authority = block.Text;
                string issuePlace = string.Empty;

                // When 管理局 is followed by more text, it is split after the three characters of
                // 管理局; the rest is the issue place.
                if (authority.Contains("管理局") && !authority.EndsWith("管理局"))
                {
                    var i = authority.IndexOf("管理局");
                    authority = authority.Substring(0, i + 3);
                    issuePlace = block.Text.Substring(i + 3);
                }
                else
                {
                    issuePlace = block.NextBlock?.Text ?? string.Empty;
                }

                SetRowValue(dr, "签发机关", authority);
                SetRowValue(dr, "签发地点", issuePlace);

                // The predicate runs before block is reassigned, so it compares against the
                // authority block: the first 8-character block whose first point lies below that
                // block's fourth point.
                block = allBlocks.FirstOrDefault(x => x.Text.Length == 8 && x.BoxPoints[0].Y > block.BoxPoints[3].Y);

                if (block != null)
                {
                    SetRowValue(dr, "证件号码", block.Text);

                    // The block to the right of the number, if any, is the issue count.
                    var i = block.OwningRow.Blocks.IndexOf(block);

                    if (block.OwningRow.Blocks.Count > i + 1)
                    {
                        SetRowValue(dr, "签发次数", block.OwningRow.Blocks[i + 1].Text);
                    }
                }
            }
        }
    }
}
