/*
 * Extracts invoice header and total fields from OCR text blocks into one row. It first records the
 * block matching the page pattern, then converts colons and parentheses to full-width and strips
 * spaces in every block. Next it walks the blocks with a single enumerator, testing labels in a
 * fixed order through the base TryGetValue, which receives the enumerator by reference. Names and
 * identification codes go to the buyer first and the seller second, in order of appearance.
 */
using Fenratra.Core.Utils;

using System.Linq;
using System.Text.RegularExpressions;


namespace PictureOcrCore.Tools
{
    public class NormalReceiptExtractor : CSharpScriptExecuteInstance
    {
        public override void Extract()
        {
            if (!IsResultDataInited)
            {
                AddColumn("文件名");
                AddColumn("页码");
                AddColumn("发票号码");
                AddColumn("开票日期");
                AddColumn("购买方名称");
                AddColumn("购买方识别代码");
                AddColumn("销售方名称");
                AddColumn("销售方识别代码");
                AddColumn("金额合计");
                AddColumn("税额合计");
                AddColumn("价税合计(大写)");
                AddColumn("价税合计(小写)");
                AddColumn("开票人");
            }

            var dr = NewRow();
            SetRowValue(dr, "文件名", OriginalFile);

            // 页码
            var pageCodeBlock = OcrResult.TextBlocks.FirstOrDefault(x => StringUtils.IsMatchWildcard("共*页*第*页", x.Text, RegexOptions.IgnoreCase));
            // A page block matches the wildcard "共*页*第*页", e.g. "共2页第1页".
            if (pageCodeBlock != null)
            {
                SetRowValue(dr, "页码", pageCodeBlock.Text);
            }

            foreach (var block in OcrResult.TextBlocks)
            {
                // This runs before the label loop, so labels such as "发票号码：" and "价税合计（大写）" match
                // whether the OCR produced half- or full-width punctuation.
                block.Text = block.Text.Replace(":", "：").Replace("(", "（").Replace(")", "）").Replace(" ", "");
            }

            // The loop and every label handler share this one enumerator, so a block consumed
            // inside a handler is not visited by the loop.
            var blockEnumerator = OcrResult.TextBlocks.GetEnumerator();
            while (blockEnumerator.MoveNext())
            {
                var text = blockEnumerator.Current.Text;

                if (TryGetValue(ref blockEnumerator, "发票号码：", out var value))
                {
                    SetRowValue(dr, "发票号码", value);
                }
                else if (TryGetValue(ref blockEnumerator, "开票日期：", out value))
                {
                    SetRowValue(dr, "开票日期", value);
                }
                else if (TryGetValue(ref blockEnumerator, "名称：", out value))
                {
                    // The first name found fills the buyer; any later one fills the seller. The
                    // shorter "称：" label is tried after "名称：" and is filled the same way.
                    if (!HasValue(dr, "购买方名称"))
                    {
                        SetRowValue(dr, "购买方名称", value);
                    }
                    else
                    {
                        SetRowValue(dr, "销售方名称", value);
                    }
                }
                else if (TryGetValue(ref blockEnumerator, "称：", out value))
                {
                    if (!HasValue(dr, "购买方名称"))
                    {
                        SetRowValue(dr, "购买方名称", value);
                    }
                    else
                    {
                        SetRowValue(dr, "销售方名称", value);
                    }
                }
                else if (TryGetValue(ref blockEnumerator, "统一社会信用代码/纳税人识别号：", out value))
                {
                    // If the value itself begins with the label again, the buyer code is set empty
                    // and the stripped remainder becomes the seller code. A value starting with
                    // "销售方" sets the buyer code empty and moves on to the next block.
                    if (value.StartsWith("统一社会信用代码/纳税人识别号："))
                    {
                        SetRowValue(dr, "购买方识别代码", string.Empty);
                        value = value.Replace("统一社会信用代码/纳税人识别号：", "");
                        SetRowValue(dr, "销售方识别代码", value);
                    }
                    else if (value.StartsWith("销售方"))
                    {
                        SetRowValue(dr, "购买方识别代码", string.Empty);
                        continue;
                    }
                    else if (!HasValue(dr, "购买方识别代码"))
                    {
                        SetRowValue(dr, "购买方识别代码", value);
                    }
                    else
                    {
                        SetRowValue(dr, "销售方识别代码", value);
                    }
                }
                else if (text == "合" && blockEnumerator.MoveNext() && blockEnumerator.Current.Text == "计")
                {
                    // The && condition moves the enumerator whenever text is "合", so the next
                    // block is consumed even when it is not "计". After "合","计", the next two
                    // blocks are read as the amount total and the tax total.
                    blockEnumerator.MoveNext();
                    SetRowValue(dr, "金额合计", blockEnumerator.Current?.Text);

                    blockEnumerator.MoveNext();
                    SetRowValue(dr, "税额合计", blockEnumerator.Current?.Text);
                }
                else if (TryGetValue(ref blockEnumerator, "价税合计（大写）", out value))
                {
                    // A value of one character or less is replaced by the text of the following
                    // block.
                    if (string.IsNullOrEmpty(value) || value.Length <= 1)
                    {
                        blockEnumerator.MoveNext();
                        value = blockEnumerator.Current?.Text;
                    }
                    SetRowValue(dr, "价税合计(大写)", value);
                }
                else if (TryGetValue(ref blockEnumerator, "（小写）", out value))
                {
                    SetRowValue(dr, "价税合计(小写)", value);
                }
                else if (TryGetValue(ref blockEnumerator, "开票人：", out value))
                {
                    SetRowValue(dr, "开票人", value);
                }
            }
        }
    }
}
