/*
 * Groups OCR text blocks into table-like rows. The constructor drops low-score blocks, sorts them
 * by vertical centre, and adds each one to the first existing row it overlaps enough. It then
 * sorts each row left to right and links rows and blocks to their neighbours and owners.
 * Plain-text output separates a row's texts with a separator and puts each row on its own line,
 * and Block wraps a recognised block so these links can be stored on it.
 */
using PaddleOCRSharp;
using System.Text;

namespace PictureOcrCore.Utils;

/// <summary>
/// 用于识别图像中的表格
/// </summary>
public class BlocksTable
{
    public List<BlocksRow> Rows { get; private set; } = [];

    public BlocksTable(IEnumerable<TextBlock> blocks, float score = 0.45f)
    {
        // Only scores strictly above the threshold pass. The sort uses the centre of point 0 and
        // point 3 (top and bottom of the left edge), so rows are created top-down, in the order of
        // their first block's centre.
        foreach (var blk in blocks.Where(x => x.Score > score).OrderBy(b => (b.BoxPoints[0].Y + b.BoxPoints[3].Y) / 2).ToList())
        {
            bool foundSameRow = false;
            foreach (var row in Rows)
            {
                // The first matching row wins. A row's MinY and MaxY widen as blocks join, so
                // later blocks are tested against the widened span.
                if (row.IsSameRow(blk))
                {
                    row.Blocks.Add(new(blk));
                    foundSameRow = true;
                    break;
                }
            }

            if (!foundSameRow)
            {
                var newRow = new BlocksRow() { OwningTable = this };
                newRow.Blocks.Add(new(blk));
                Rows.Add(newRow);
            }
        }

        BlocksRow? prevRow = null;
        foreach (var row in Rows)
        {
            // Sorting by the top-left X gives reading order. Links are set only after every row is
            // complete, so they reflect the final order.
            row.Blocks = row.Blocks.OrderBy(b => b.BoxPoints[0].X).ToList();
            foreach (var blk in row.Blocks)
            {
                blk.OwningRow = row;
            }

            row.PrevRow = prevRow;
            if (prevRow is not null)
            {
                prevRow.NextRow = row;
            }
            prevRow = row;

            for (int i = 0; i < row.Blocks.Count; i++)
            {
                var block = row.Blocks[i];
                if (i > 0)
                {
                    block.PrevBlock = row.Blocks[i - 1];
                }
                if (i < row.Blocks.Count - 1)
                {
                    block.NextBlock = row.Blocks[i + 1];
                }
            }
        }
    }

    public IEnumerable<Block> GetAllBlocks()
    {
        return Rows.SelectMany(r => r.Blocks);
    }

    public string ConvertToPlainText(string splitStr = "\t")
    {
        var sb = new StringBuilder();
        foreach (var row in Rows)
        {
            sb.AppendLine(row.ConvertToPlainText(splitStr));
        }
        return sb.ToString().Trim();
    }
}

public class BlocksRow
{
    public List<Block> Blocks { get; set; } = [];

    public BlocksTable? OwningTable { get; set; }

    public int MinY => Blocks.Min(b => b.BoxPoints[0].Y);
    public int MaxY => Blocks.Max(b => b.BoxPoints[3].Y);

    public BlocksRow? PrevRow { get; set; }
    public BlocksRow? NextRow { get; set; }

    public bool IsSameRow(TextBlock other)
    {
        int otherHeight = other.BoxPoints[3].Y - other.BoxPoints[0].Y;
        int otherCenterY = (other.BoxPoints[0].Y + other.BoxPoints[3].Y) / 2;

        // The centre must lie strictly inside the row's span, so a block centred exactly on MinY
        // or MaxY starts its own row.
        if (otherCenterY <= MinY || otherCenterY >= MaxY)
            return false;

        if (other.BoxPoints[0].Y <= MinY && other.BoxPoints[3].Y >= MaxY)
            return true;

        // Measures, in integer percent, how much of the block's height lies between its centre and
        // the row bottom. Example: for row 100–130, block 110–140 has height 30 and centre 125,
        // giving (130−125)×100/30 = 16, so it joins. Block 114–144 has centre 129, giving 3, so it
        // does not.
        var percent = ((MaxY - otherCenterY) * 100) / otherHeight;
        if (percent < 15) // 重叠区域少于 15%
            return false;

        return true;
    }

    /// <summary>
    /// Builds one axis-aligned box spanning every corner of the row's blocks, with the texts
    /// concatenated without a separator and the mean score as its score. An empty row makes Min
    /// throw.
    /// </summary>
    public Block MergeBlocks()
    {
        var allPoints = Blocks.SelectMany(b => b.BoxPoints).ToList();
        var minX = allPoints.Min(p => p.X);
        var maxX = allPoints.Max(p => p.X);
        var minY = allPoints.Min(p => p.Y);
        var maxY = allPoints.Max(p => p.Y);

        return new()
        {
            Text = string.Join("", Blocks.Select(b => b.Text)),
            BoxPoints =
            [
                new(minX, minY),
                new(maxX, minY),
                new(maxX, maxY),
                new(minX, maxY),
            ],
            Score = Blocks.Average(b => b.Score),
        };
    }

    /// <summary>
    /// Each text is followed by the separator and the result is trimmed. Trimming removes the
    /// trailing separator only when it is whitespace, such as the default tab.
    /// </summary>
    public string ConvertToPlainText(string splitStr = "\t")
    {
        var sb = new StringBuilder();
        foreach (var blk in Blocks)
        {
            sb.Append($"{blk.Text}{splitStr}");
        }
        return sb.ToString().Trim();
    }
}

public class Block : TextBlock
{
    public Block() { }

    public Block(TextBlock textBlock)
    {
        Text = textBlock.Text;
        BoxPoints = textBlock.BoxPoints;
        Score = textBlock.Score;
    }

    public BlocksRow? OwningRow { get; set; }

    public Block? PrevBlock { get; set; }
    public Block? NextBlock { get; set; }

    /// <summary>
    /// Lazily yields every block to the right in row order, excluding this block itself.
    /// </summary>
    public IEnumerable<Block> RightBlocks()
    {
        var blk = this;
        while (blk.NextBlock is not null)
        {
            yield return blk.NextBlock;
            blk = blk.NextBlock;
        }
    }
}
