using Fenratra.Core.Utils;

using System.Linq;
using System.Text.RegularExpressions;


namespace PictureOcrCore.Tools
{
    /// <summary>
    /// Reads invoice fields by label; buyer and seller share labels, so the first match fills the
    /// buyer and later ones the seller.
    /// </summary>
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
            if (pageCodeBlock != null)
            {
                SetRowValue(dr, "页码", pageCodeBlock.Text);
            }

            // Half-width colons and brackets and spaces are normalised so the full-width labels
            // below match.
            foreach (var block in OcrResult.TextBlocks)
            {
                block.Text = block.Text.Replace(":", "：").Replace("(", "（").Replace(")", "）").Replace(" ", "");
            }

            var tb = OcrResult.TextBlocks.GetEnumerator();
            while (tb.MoveNext())
            {
                var text = tb.Current.Text;

                if (TryGetValue(ref tb, "发票号码：", out var pv))
                {
                    SetRowValue(dr, "发票号码", pv);
                }
                else if (TryGetValue(ref tb, "开票日期：", out pv))
                {
                    SetRowValue(dr, "开票日期", pv);
                }
                else if (TryGetValue(ref tb, "名称：", out pv))
                {
                    if (!HasValue(dr, "购买方名称"))
                    {
                        SetRowValue(dr, "购买方名称", pv);
                    }
                    else
                    {
                        SetRowValue(dr, "销售方名称", pv);
                    }
                }
                else if (TryGetValue(ref tb, "称：", out pv))
                {
                    if (!HasValue(dr, "购买方名称"))
                    {
                        SetRowValue(dr, "购买方名称", pv);
                    }
                    else
                    {
                        SetRowValue(dr, "销售方名称", pv);
                    }
                }
                else if (TryGetValue(ref tb, "统一社会信用代码/纳税人识别号：", out pv))
                {
                    // A value that is itself the label means the buyer code was blank and the next
                    // label belonged to the seller.
                    if (pv.StartsWith("统一社会信用代码/纳税人识别号："))
                    {
                        SetRowValue(dr, "购买方识别代码", string.Empty);
                        pv = pv.Replace("统一社会信用代码/纳税人识别号：", "");
                        SetRowValue(dr, "销售方识别代码", pv);
                    }
                    else if (pv.StartsWith("销售方"))
                    {
                        SetRowValue(dr, "购买方识别代码", string.Empty);
                        continue;
                    }
                    else if (!HasValue(dr, "购买方识别代码"))
                    {
                        SetRowValue(dr, "购买方识别代码", pv);
                    }
                    else
                    {
                        SetRowValue(dr, "销售方识别代码", pv);
                    }
                }
                else if (text == "合" && tb.MoveNext() && tb.Current.Text == "计")
                {
                    tb.MoveNext();
                    SetRowValue(dr, "金额合计", tb.Current?.Text);

                    tb.MoveNext();
                    SetRowValue(dr, "税额合计", tb.Current?.Text);
                }
                else if (TryGetValue(ref tb, "价税合计（大写）", out pv))
                {
                    // A value of one character or less is treated as missing and replaced by the
                    // next block.
                    if (string.IsNullOrEmpty(pv) || pv.Length <= 1)
                    {
                        tb.MoveNext();
                        pv = tb.Current?.Text;
                    }
                    SetRowValue(dr, "价税合计(大写)", pv);
                }
                else if (TryGetValue(ref tb, "（小写）", out pv))
                {
                    SetRowValue(dr, "价税合计(小写)", pv);
                }
                else if (TryGetValue(ref tb, "开票人：", out pv))
                {
                    SetRowValue(dr, "开票人", pv);
                }
            }
        }
    }
}
