/*
 * Holds one image's OCR output and a DataTable of extracted fields, and gives extraction code
 * helpers to find values next to text labels, match block positions against expected points, and
 * add rows and columns as needed. GetValueFormLocationInfos fills a row by comparing each block's
 * box points with configured BlockInfos. Extract fills card-number and password columns from label
 * text, then appends both values to a text file named by BatchId. ResultData must be assigned
 * before any row or column helper runs. BlockInfo and CheckOcrPoint describe expected positions,
 * with per-axis checks and a tolerance.
 */
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;

using Fenratra.Core.Utils;

using PaddleOCRSharp;

using PictureOcrCore.Utils;

namespace PictureOcrCore.Tools;

public class CSharpScriptExecuteInstance
{
    public string ScriptFile { get; set; }

    public OcrFile OcrFile { get; set; }

    /// <summary>
    /// Reads through OcrFile, so OcrFile must be set before this or ToString is used.
    /// </summary>
    public string OriginalFile => OcrFile.OriginalFile;

    public string ExtractResultText { get; set; }
    public OCRResult OcrResult { get; set; }

    public DataTable ResultData { get; set; }

    /// <summary>
    /// A new value for each instance; the script runner uses it as the temp folder name, and
    /// Extract uses it as the output file name.
    /// </summary>
    public Guid BatchId { get; set; } = Guid.NewGuid();



    public string OutputDir { get; set; } = string.Empty;

    public List<BlockInfo> BlockInfos { get; set; } = [];

    #region Debug infos
    /// <summary>
    /// The labelled parts are appended with no separators between them.
    /// </summary>
    public override string? ToString()
    {
        StringBuilder sb = new StringBuilder();
        sb.Append("自定义脚本文件:").Append(ScriptFile)
          .Append("原始识别对象文件:").Append(OriginalFile)
          .Append("识别结果文本:").Append(ExtractResultText)
          ;
        return sb.ToString();
    }
    #endregion

    /// <summary>
    /// Throws if ResultData is unassigned; true once any column exists, which is how callers decide
    /// whether to add header columns.
    /// </summary>
    public bool IsResultDataInited => ResultData.Columns.Count > 0;

    /// <summary>
    /// Example: line "No: 42" with key "No:" gives "42"; a line not starting with key gives false
    /// and an empty result.
    /// </summary>
    public bool TryGetValue(string lineData, string key, out string result)
    {
        if (lineData.StartsWith(key))
        {
            result = lineData.Substring(key.Length).Trim();
            return true;
        }

        result = string.Empty;
        return false;
    }

    /// <summary>
    /// The enumerator is passed by ref so that, when the current block is exactly the label, moving
    /// to the next block is visible to the caller; a label that is the last block returns false.
    /// The prefix branch uses Replace, which removes every occurrence of key, not only the leading
    /// one.
    /// </summary>
    public bool TryGetValue(ref List<PaddleOCRSharp.TextBlock>.Enumerator et, string key, out string result)
    {
        string curIndexLine = et.Current.Text;
        result = string.Empty;
        if (curIndexLine == key)
        {
            if (!et.MoveNext())
            {
                return false;
            }

            result = et.Current.Text.Trim();
            return true;
        }
        else if (curIndexLine.StartsWith(key))
        {
            result = curIndexLine.Replace(key, "").Trim();
            return true;
        }
        return false;
    }

    public bool TryGetValue(List<TextBlock> allBlock, string key, out string result)
    {
        result = string.Empty;
        // The first block in list order that starts with key is the label.
        TextBlock? lblBlock = (from x in allBlock where x.Text.StartsWith(key) select x).FirstOrDefault();
        if (lblBlock is null)
        {
            return false;
        }

        List<TextBlock> list = allBlock.Where(x =>
        {
            // Keeps blocks whose top-left X is no more than 15 px left of the label's left edge
            // and left of its point 1, and whose Y is at least the label's point-3 Y minus 10;
            // BoxPoints indices 0, 1 and 3 are read, so each block needs four points.
            return x.BoxPoints[0].X >= lblBlock.BoxPoints[0].X - 15 && x.BoxPoints[0].X < lblBlock.BoxPoints[1].X && x.BoxPoints[0].Y >= lblBlock.BoxPoints[3].Y - 10;
        })
        .ToList();
        if (!list.Any())
        {
            return false;
        }

        // The first candidate in list order wins, not the nearest one.
        result = list.First().Text;
        return true;
    }


    internal bool TryGetValue(List<PictureOcrCore.Utils.Block> allBlock, string key, out string result)
    {
        result = string.Empty;
        PictureOcrCore.Utils.Block? lblBlock = (from x in allBlock where x.Text.StartsWith(key) select x).FirstOrDefault();
        if (lblBlock == null)
        {
            return false;
        }

        // Looks only in the row after the label's row and takes its first block whose left X is at
        // least the label's left X minus 8.
        PictureOcrCore.Utils.Block? rightBlock = lblBlock.OwningRow.NextRow.Blocks.FirstOrDefault(b => b.BoxPoints[0].X >= lblBlock.BoxPoints[0].X - 8);
        if (rightBlock == null)
        {
            return false;
        }

        result = rightBlock.Text;
        return true;
    }

    /// <summary>
    /// A repeated name is ignored, so callers may add columns without checking first.
    /// </summary>
    public void AddColumn(string name)
    {
        if (!ResultData.Columns.Contains(name))
        {
            ResultData.Columns.Add(name);
        }
    }

    public void AddColumns(params string[] names)
    {
        foreach (string name in names)
        {
            AddColumn(name);
        }
    }

    public DataRow NewRow()
    {
        // The row is added to the table before it is filled, then every column present now is set
        // to an empty string rather than DBNull; columns added later leave DBNull in this row.
        DataRow dr = ResultData.NewRow();
        ResultData.Rows.Add(dr);
        foreach (DataColumn dc in ResultData.Columns)
        {
            dr[dc] = string.Empty;
        }

        return dr;
    }

    /// <summary>
    /// Creates the column on demand, so scripts can set fields without declaring them first.
    /// </summary>
    public void SetRowValue(DataRow row, string columnName, string value)
    {
        AddColumn(columnName);

        row[columnName] = value;
    }

    public string GetRowValue(DataRow row, string columnName)
    {
        if (HasValue(row, columnName))
        {
            return row[columnName].ToString();
        }

        return string.Empty;
    }

    public bool HasValue(DataRow row, string columnName)
    {
        // 检查列是否存在并且值不为null
        if (!row.Table.Columns.Contains(columnName))
        {
            return false;
        }

        // False for a missing column, DBNull, or an empty string.
        return row[columnName] != DBNull.Value && !string.IsNullOrEmpty(row[columnName].ToString());
    }



    #region Match Methods

    public bool IsMatch(List<OCRPoint> point1, List<CheckOcrPoint> point2)
    {
        // Points are compared by index, so counts must match; two empty lists count as a match.
        if (point1.Count != point2.Count)
        {
            return false;
        }

        bool result = true;
        for (int i = 0; i < point1.Count; i++)
        {
            // Every pair must match; the loop keeps running after a mismatch but the result stays
            // false.
            result = result && IsMatch(point1[i], point2[i]);
        }

        return result;
    }

    public bool IsMatch(OCRPoint point1, CheckOcrPoint point2)
    {
        bool result = true;
        // A null expected point accepts any actual point.
        if (point2 == null)
        {
            return result;
        }

        if (point2.CheckX)
        {
            result = result && IsMatch(point1.X, point2.X, point2.Deviation);
        }

        if (point2.CheckY)
        {
            result = result && IsMatch(point1.Y, point2.Y, point2.Deviation);
        }

        return result;
    }

    public bool IsMatch(int val1, int val2, int deviation)
    {
        // Strict comparison: with deviation 10, a difference of 9 matches and 10 does not, and a
        // deviation of 0 never matches.
        return Math.Abs(val1 - val2) < deviation;
    }

    public bool InRect(OCRPoint point, OCRPoint point1, OCRPoint point2)
    {
        // Bounds are inclusive; point1 is the top-left corner and point2 the bottom-right.
        return point.X >= point1.X && point.X <= point2.X && point.Y >= point1.Y && point.Y <= point2.Y;
    }

    public string ToString(IEnumerable<TextBlock> blocks, string spliter = "")
    {
        return string.Join(spliter, blocks.Select(x => x.Text));
    }

    public bool InRect(List<OCRPoint> points, OCRPoint point1, OCRPoint point2)
    {
        return points.All(x => InRect(x, point1, point2));
    }

    public bool InRect(OCRPoint point, Rectangle rect)
    {
        // The Rectangle's bottom-right corner is X + Width, Y + Height, also inclusive.
        return InRect(point, new OCRPoint(rect.X, rect.Y), new OCRPoint(rect.X + rect.Width, rect.Y + rect.Height));
    }

    public bool InRect(List<OCRPoint> points, Rectangle rect)
    {
        return points.All(x => InRect(x, rect));
    }
    #endregion


    public void GetValueFormLocationInfos()
    {
        // Header columns are added only for an empty table, so repeated calls for a batch append
        // rows under the same columns.
        if (!IsResultDataInited)
        {
            AddColumn("文件名");
            foreach (BlockInfo blockInfo in BlockInfos)
            {
                AddColumn(blockInfo.FieldName);
            }
        }

        DataRow dr = NewRow();
        SetRowValue(dr, "文件名", OriginalFile);
        foreach (BlockInfo blockLocationInfo in BlockInfos)
        {
            // Each field takes the first OCR block whose points all match its Location; fields
            // with no match keep the value NewRow set.
            foreach (TextBlock block in OcrResult.TextBlocks)
            {
                if (IsMatch(block.BoxPoints, blockLocationInfo.Location))
                {
                    SetRowValue(dr, blockLocationInfo.FieldName, block.Text);
                    break;
                }
            }
        }
    }


    /// <summary>
    /// 通过指定的条件将blocks编组为列表数组
    /// </summary>
    /// <param name="blocks"></param>
    /// <param name="grpFunc"></param>
    /// <returns></returns>
    public List<List<TextBlock>> GroupBlocks(List<TextBlock> blocks, Func<TextBlock, bool> grpFunc)
    {
        List<List<TextBlock>> groupedBlocks = new();
        List<TextBlock> curBlocks = new List<TextBlock>();
        // The first group is created before the loop, so empty input yields one empty list. A
        // block that satisfies grpFunc closes its group as the last item: for A, B*, C the result
        // is [A, B], [C], and if C also matched a trailing empty list follows.
        groupedBlocks.Add(curBlocks);
        foreach (TextBlock block in blocks)
        {
            curBlocks.Add(block);
            if (grpFunc(block))
            {
                curBlocks = new List<TextBlock>();
                groupedBlocks.Add(curBlocks);
            }
        }

        return groupedBlocks;
    }

    public string GetValueByKey(List<TextBlock> blocks, params string[] keys)
    {
        // Keys are tried in order, and the first key that yields a value wins.
        foreach (string key in keys)
        {
            TextBlock? labelBlock = blocks.FirstOrDefault(x => x.Text.StartsWith(key));
            if (labelBlock != null)
            {
                if (labelBlock.Text == key)
                {
                    int idx = blocks.IndexOf(labelBlock);
                    // A label that is exactly the key and is the last block gives nothing, and the
                    // next key is tried.
                    if (idx + 1 < blocks.Count)
                    {
                        return blocks[idx + 1].Text;
                    }
                }
                else
                {
                    // Example: block "PIN: 123" with key "PIN:" gives "123".
                    return labelBlock.Text.Substring(key.Length).Trim();
                }
            }
        }

        return string.Empty;
    }



    public virtual void Extract()
    {
        // Column order when the table is empty: file name, card number, password.
        if (!IsResultDataInited)
        {
            AddColumn("文件名");
            AddColumn("卡号");
            AddColumn("密码");
        }

        DataRow dr = NewRow();
        SetRowValue(dr, "文件名", OriginalFile);

        List<TextBlock> blocks = OcrResult.TextBlocks.ToList();

        // 数据转换操作
        foreach (TextBlock block in blocks)
        {
            // Turns full-width colons into ASCII colons so one key form matches both; TextBlock is
            // a class, so these edits also change OcrResult's blocks.
            block.Text = block.Text.Replace("：", ":").Replace("复制", "");
        }

        // Drops blocks left empty by the removals above.
        blocks = blocks.Where(x => !string.IsNullOrEmpty(x.Text)).ToList();

        string cardNumber = GetValueByKey(blocks, "卡号:");
        SetRowValue(dr, "卡号", cardNumber);
        string pwd = GetValueByKey(blocks, "密码:", "卡密:");
        SetRowValue(dr, "密码", pwd);
        // Fallback when no value came from the colon form: strips every colon and retries with
        // bare keys, so "卡号123" yields "123"; both values are overwritten.
        if (!HasValue(dr, "卡号"))
        {
            foreach (TextBlock block in blocks)
            {
                block.Text = block.Text.Replace(":", "");
            }

            cardNumber = GetValueByKey(blocks, "卡号");
            SetRowValue(dr, "卡号", cardNumber);
            pwd = GetValueByKey(blocks, "密码", "卡密");
            SetRowValue(dr, "密码", pwd);
        }

        var outputFile = Path.Combine(OutputDir, $"{BatchId}.txt");
        // One line per image, "card password", appended to OutputDir/BatchId.txt even when both
        // values are empty.
        File.AppendAllText(outputFile, cardNumber + " " + pwd + Environment.NewLine);
    }
}

public class BlockInfo
{
    public string FieldName { get; set; } = string.Empty;
    /// <summary>
    /// Compared index by index with a block's BoxPoints, so it must list as many points as the OCR
    /// boxes have.
    /// </summary>
    public List<CheckOcrPoint> Location { get; set; }
}

public class CheckOcrPoint : OCRPoint
{
    public CheckOcrPoint()
    {
    }

    public CheckOcrPoint(int x, int y) : base(x, y)
    {
    }

    public CheckOcrPoint(int x, int y, bool checkX, bool checkY) : this(x, y)
    {
        CheckX = checkX;
        CheckY = checkY;
    }

    public CheckOcrPoint(int x, int y, bool checkX, bool checkY, int deviation) : this(x, y, checkX, checkY)
    {
        Deviation = deviation;
    }

    /// <summary>
    /// Defaults apply to every constructor: both axes checked, tolerance 10.
    /// </summary>
    public bool CheckX { get; set; } = true;
    public bool CheckY { get; set; } = true;
    public int Deviation { get; set; } = 10;
}
