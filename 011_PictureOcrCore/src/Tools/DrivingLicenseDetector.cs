/*
 * Overrides Extract for driving-licence images. It normalizes each block's text and, when the
 * electronic-licence title is present, arranges the blocks into rows with BlocksTable. It then
 * fills one column per label by taking the text after or beside that label. Columns are created on
 * demand through SetRowValue.
 */
using System.Data;

using PaddleOCRSharp;

using PictureOcrCore.Utils;

namespace PictureOcrCore.Tools;

/// <summary>
///  驾驶证信息提取
/// </summary>
public class DrivingLicenseDetector : CSharpScriptExecuteInstance
{
    public override void Extract()
    {
        // A row with the file name is added even when the title is not found, leaving the other
        // fields empty.
        DataRow row = NewRow();
        SetRowValue(row, "文件名", OriginalFile);

        foreach (TextBlock block in OcrResult.TextBlocks)
        {
            // Full-width parentheses become ASCII and spaces are removed, so the title check below
            // matches either form; this edits the blocks inside OcrResult.
            block.Text = block.Text.Replace("（", "(").Replace("）", ")").Replace(" ", "");
        }

        if (OcrResult.TextBlocks.FirstOrDefault(x => x.Text.Contains("机动车驾驶证(电子版)")) is not null)
        {
            ExtractEDrivingLicense(row);
        }
    }

    private void ExtractEDrivingLicense(DataRow dr)
    {
        // The 0.45f argument is passed to BlocksTable as is.
        var blocksTable = new BlocksTable(OcrResult.TextBlocks, 0.45f);

        List<PictureOcrCore.Utils.Block> allBlocks = blocksTable.GetAllBlocks().ToList();

        GetAndSetValue(dr, allBlocks, "姓名");
        GetAndSetValue(dr, allBlocks, "证号");
        // This label's value may span the rest of its row, so the blocks to its right are
        // collected.
        GetAndSetValue(dr, allBlocks, "准驾车型", true);
        GetAndSetValue(dr, allBlocks, "初次领证日期");
        GetAndSetValue(dr, allBlocks, "状态");
        GetAndSetValue(dr, allBlocks, "性别");
        GetAndSetValue(dr, allBlocks, "出生日期");
        GetAndSetValue(dr, allBlocks, "国籍");
        GetAndSetValue(dr, allBlocks, "档案编号");
        GetAndSetValue(dr, allBlocks, "有效期限");
    }

    private void GetAndSetValue(DataRow dr, List<PictureOcrCore.Utils.Block> allBlocks, string key, bool fullRow = false)
    {
        // The first block starting with the label is used even if a later one also matches.
        PictureOcrCore.Utils.Block? block = allBlocks.FirstOrDefault(x => x.Text.StartsWith(key));
        if (block != null)
        {
            SetRowValue(dr, key, GetValueByKey(block, key, fullRow));
        }
        else
        {
            // A missing label still sets an empty value, so the column exists for every image
            // processed.
            SetRowValue(dr, key, string.Empty);
        }
    }

    /// <summary>
    /// 通过给定的key获取value
    /// <para>key为开头文字 例如：证号:123456789012</para>
    /// <para>如果Block.text 仅存在key则获取右侧Block.Text，如果还有其余部分则使用余下部分作为value的一部分。并获取后续Block.Text关联value</para>
    /// </summary>
    private string GetValueByKey(PictureOcrCore.Utils.Block block, string key, bool fullRow = false)
    {
        List<string> values = new();
        if (fullRow)
        {
            // With fullRow, every block to the label's right is collected; NextBlock is then not
            // added separately.
            values.AddRange(block.RightBlocks().Select(x => x.Text));
        }

        if (block.Text == key)
        {
            if (!fullRow && block.NextBlock is not null)
            {
                values.Insert(0, block.NextBlock.Text);
            }
        }
        else
        {
            // Label and value in one block: passes the text length minus the key length to
            // StringUtils.Right, and that value goes first, ahead of any right-hand blocks.
            string val = Fenratra.Core.Utils.StringUtils.Right(block.Text, block.Text.Length - key.Length);
            values.Insert(0, val);
        }

        // Parts are joined with commas; when nothing is found the result is empty.
        return string.Join(",", values);
    }
}
