/*
 * Turns a train ticket's text, taken from a PDF or an OFD file, into one row of the caller's
 * DataTable. ExtractAsync chooses the source by extension on the thread pool. PDF text comes from
 * ExtractPdfToText, and OFD text is the first string from OfdFileUtils.Extract; both go to
 * AnalysisText. AnalysisText splits the text into tokens and walks them as a state machine. Tokens
 * before "开票日期:" are ignored. A labelled token stores its value and sets the state, and each
 * unlabelled token fills whichever column follows the current state in a fixed chain. Parsing
 * stops at "统一社会信用代码:".
 */
using Fenratra.Core.Utils;
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace ReceiptExtractor
{
    /// <summary>
    /// 火车票解析器。
    /// </summary>
    public class TrainTicketExtractor : ExtractorBase
    {
        /// <summary>
        /// 解析火车票PDF文件。
        /// </summary>
        /// <param name="ticketFile">火车票文件路径。</param>
        /// <param name="detectResult">输出识别结果。</param>
        public static async Task ExtractAsync(string ticketFile, DataTable detectResult)
        {
            // Only .pdf and .ofd are handled, compared without regard to case; any other extension
            // adds no row.
            await Task.Run(() =>
            {
                if (string.Equals(Path.GetExtension(ticketFile), ".pdf", StringComparison.OrdinalIgnoreCase))
                {
                    ExtractPdf(ticketFile, detectResult);
                }
                else if (string.Equals(Path.GetExtension(ticketFile), ".ofd", StringComparison.OrdinalIgnoreCase))
                {
                    ExtractOfd(ticketFile, detectResult);
                }
            });
        }

        /// <summary>
        /// 解析PDF火车票。
        /// </summary>
        /// <param name="ticketFile">PDF文件路径。</param>
        /// <param name="detectResult">结果表。</param>
        public static void ExtractPdf(string ticketFile, DataTable detectResult)
        {
            var fileContent = ExtractPdfToText(ticketFile);
            if (string.IsNullOrEmpty(fileContent))
            {
                return;
            }
            AnalysisText(ticketFile, fileContent, detectResult);
        }

        /// <summary>
        /// 基于提取的文本分析火车票信息。
        /// </summary>
        /// <param name="ticketFile">火车票文件路径。</param>
        /// <param name="fileContent">从PDF提取的文本内容。</param>
        /// <param name="detectResult">识别结果表。</param>
        public static void AnalysisText(string ticketFile, string fileContent, DataTable detectResult)
        {
            // Columns are created only for an empty table. If the table already has another
            // schema, such as the invoice columns, writing a column missing from it like "车次号"
            // throws.
            if (detectResult.Columns.Count == 0)
            {
                detectResult.Columns.Add("文件名");
                detectResult.Columns.Add("发票号码");
                detectResult.Columns.Add("开票日期");
                detectResult.Columns.Add("车次号");
                detectResult.Columns.Add("始发站");
                detectResult.Columns.Add("始发站(拼音)");
                detectResult.Columns.Add("终到站");
                detectResult.Columns.Add("终到站(拼音)");
                detectResult.Columns.Add("发车日期");
                detectResult.Columns.Add("发车时间");
                detectResult.Columns.Add("座位号");
                detectResult.Columns.Add("座位等级");
                detectResult.Columns.Add("票价");
                detectResult.Columns.Add("乘客姓名");
                detectResult.Columns.Add("乘客证件号码");
                detectResult.Columns.Add("电子客票号");
                detectResult.Columns.Add("购买方名称");
                detectResult.Columns.Add("统一社会信用代码");
                detectResult.Columns.Add("退改签");
            }

            var dr = detectResult.NewRow();
            dr["文件名"] = Path.GetFileName(ticketFile);
            // The row is added before parsing, so it keeps at least the file name even when no
            // token is recognised.
            detectResult.Rows.Add(dr);

            // cmd holds the name of the last field set, and the next unlabelled token goes to the
            // field that follows it. For example, after "发票号码" the next token becomes 车次号.
            var cmd = string.Empty;
            // Used when the 购买方名称 label has no value in its own token; the token just before the
            // label is then taken as the name.
            var previousLineData = string.Empty;

            var beginProcess = false;
            // Starting at -1 and incrementing first keeps i equal to lineData's index in
            // dataLines, including for tokens skipped before processing begins.
            var i = -1;
            // Text is split on newlines, spaces and tabs, so each token is handled separately.
            // Empty tokens are dropped, and the index i below matches positions in this list.
            var dataLines = fileContent.Split(['\n', ' ', '\t']).Select(x => x.Trim()).Where(x => !string.IsNullOrEmpty(x)).ToList();
            foreach (var lineData in dataLines)
            {
                i++;

                // This check comes before the beginProcess gate, so it is what opens processing.
                // "开票日期:X" stores X. A bare "开票日期:" sets cmd, but no branch handles that state, so
                // the following token is not stored.
                if (TryGetValue(lineData, "开票日期:", out string nextValue))
                {
                    beginProcess = true;
                    if (!string.IsNullOrEmpty(nextValue))
                    {
                        dr["开票日期"] = nextValue;
                    }
                    cmd = "开票日期";
                }
                else if (!beginProcess)
                {
                    continue;
                }
                else if (TryGetValue(lineData, "发票号码:", out nextValue))
                {
                    if (!string.IsNullOrEmpty(nextValue))
                    {
                        dr["发票号码"] = nextValue;
                    }
                    cmd = "发票号码";
                }
                else if (TryGetValue(lineData, "票价:", out nextValue))
                {
                    if (!string.IsNullOrEmpty(nextValue))
                    {
                        // The full-width yen sign is removed, so "票价:￥54.50" stores "54.50".
                        dr["票价"] = nextValue.Replace("￥", "");
                    }
                    cmd = "票价";
                }
                else if (TryGetValue(lineData, "退票费:", out nextValue))
                {
                    if (!string.IsNullOrEmpty(nextValue))
                    {
                        // The 退票费 amount is written into the 票价 column, replacing any earlier 票价
                        // value.
                        dr["票价"] = nextValue.Replace("￥", "");
                    }
                    cmd = "退票费";
                }
                else if (TryGetValue(lineData, "电子客票号:", out nextValue))
                {
                    if (!string.IsNullOrEmpty(nextValue))
                    {
                        dr["电子客票号"] = nextValue;
                    }
                    cmd = "电子客票号";
                }
                else if (TryGetValue(lineData, "购买方名称:", out nextValue))
                {
                    if (!string.IsNullOrEmpty(nextValue))
                    {
                        dr["购买方名称"] = nextValue;
                    }
                    else
                    {
                        // With tokens "X" then "购买方名称:", the buyer name becomes "X", because
                        // previousLineData holds the token read just before the label.
                        dr["购买方名称"] = previousLineData;
                    }
                    cmd = "购买方名称";
                }
                else if (TryGetValue(lineData, "统一社会信用代码:", out nextValue))
                {
                    if (!string.IsNullOrEmpty(nextValue))
                    {
                        dr["统一社会信用代码"] = nextValue;
                    }
                    cmd = "统一社会信用代码";
                    // Returning here ends the whole parse, so no token after the credit code is
                    // read.
                    return;
                }
                else if (cmd == "发票号码")
                {
                    cmd = "车次号";
                    dr[cmd] = lineData;
                }
                else if (cmd == "车次号")
                {
                    cmd = "始发站";
                    dr[cmd] = lineData;
                }
                else if (cmd == "始发站")
                {
                    cmd = "终到站";
                    dr[cmd] = lineData;
                }
                else if (cmd == "终到站")
                {
                    cmd = "始发站(拼音)";
                    dr[cmd] = lineData;
                }
                else if (cmd == "始发站(拼音)")
                {
                    cmd = "终到站(拼音)";
                    dr[cmd] = lineData;
                }
                else if (cmd == "终到站(拼音)")
                {
                    cmd = "发车日期";
                    dr[cmd] = lineData;
                }
                else if (cmd == "发车日期")
                {
                    cmd = "发车时间";
                    dr[cmd] = lineData;
                }
                else if (cmd == "发车时间")
                {
                    cmd = "座位号";
                    dr[cmd] = lineData;
                }
                else if (cmd == "座位号")
                {
                    cmd = "座位等级";
                    dr[cmd] = lineData;
                }
                else if (cmd == "票价" || cmd == "退票费")
                {
                    // After the price, the next token is taken as the ID number and the one after
                    // it as the passenger name, in that order.
                    cmd = "乘客证件号码";
                    dr[cmd] = lineData;
                }
                else if (cmd == "乘客证件号码")
                {
                    cmd = "乘客姓名";
                    dr[cmd] = lineData;
                }
                else if (cmd == "电子客票号")
                {
                    // cmd stays "电子客票号" until a token is found whose second-next token starts with
                    // "购买方名称:". For tokens "电子客票号:E", "T", "X", "购买方名称:", T is stored as 退改签, X is
                    // ignored, and X then becomes the buyer name through previousLineData.
                    if (dataLines.Count > i + 2 && dataLines[i + 2].StartsWith("购买方名称:"))
                    {
                        cmd = "退改签";
                        dr[cmd] = lineData;
                    }
                }
                // This runs for every token after processing begins, whether or not any branch
                // stored it, so it always holds the token just before the current one.
                previousLineData = lineData;
            }
        }

        /// <summary>
        /// 解析OFD火车票。
        /// </summary>
        /// <param name="ticketFile">OFD文件路径。</param>
        /// <param name="detectResult">结果表。</param>
        public static void ExtractOfd(string ticketFile, DataTable detectResult)
        {
            // Only the first string from OfdFileUtils.Extract is parsed. An empty sequence gives
            // null here, and the method returns without adding a row.
            var fileContent = OfdFileUtils.Extract(ticketFile).FirstOrDefault();
            if (string.IsNullOrEmpty(fileContent))
            {
                return;
            }
            AnalysisText(ticketFile, fileContent, detectResult);
        }
    }
}
