/*
 * Converts spreadsheet column letters to and from 1-based column numbers. It also parses cell
 * addresses in A1 form (column letters plus row) or R1C1 form into a row and column pair. The
 * Excel file-type checks forward to OfficeFileUtils, while the CSV check tests the extension
 * itself.
 */
using System;

namespace Fenratra.Core.Utils;

public static class ExcelUtils
{
    public static int ColumnToIndex(string column)
    {
        // Input is upper-cased first, so "ab" is accepted; empty or non-letter input throws.
        if (!System.Text.RegularExpressions.Regex.IsMatch(column.ToUpper(), "^[A-Z]+$"))
        {
            throw new Exception("Invalid parameter");
        }

        int index = 0;
        char[] chars = column.ToUpper().ToCharArray();
        for (int i = 0; i < chars.Length; i++)
        {
            // Letters act as base-26 digits valued 1 to 26, with no zero: "AB" = 1·26 + 2 = 28.
            index += ((int)chars[i] - (int)'A' + 1) * (int)Math.Pow(26, chars.Length - i - 1);
        }

        return index;
    }

    public static string IndexToColumn(int index)
    {
        if (index <= 0)
        {
            throw new Exception("Invalid parameter");
        }

        // Bijective base 26 has no zero digit, so the index is shifted to 0-based here and
        // decremented again before each higher letter. Tracing 28: 27 gives 'B' and index 1, then
        // 0 gives 'A', producing "AB". Likewise 27 gives "AA" and 26 gives "Z".
        index--;
        string column = string.Empty;
        do
        {
            if (column.Length > 0)
            {
                index--;
            }
            column = ((char)(index % 26 + (int)'A')) + column;
            index = (index - index % 26) / 26;
        } while (index > 0);

        return column;
    }

    public static CellAddress ConvertToCellAddress(string cellAddress)
    {
        cellAddress = cellAddress.ToUpper();

        var a1Pattern = new System.Text.RegularExpressions.Regex("^(?<Column>[A-Z]+)(?<Row>[0-9]+)$");
        var a1Match = a1Pattern.Match(cellAddress);

        // A1 form is tried first, so "b12" gives row 12, column 2. A string like "R3" also matches
        // A1 form and reads as column R (18), row 3, not as R1C1.
        if (a1Match.Success)
        {
            return new CellAddress
            {
                Row = int.Parse(a1Match.Groups["Row"].Value),
                Column = ExcelUtils.ColumnToIndex(a1Match.Groups["Column"].Value),
            };
        }
        else
        {
            // R1C1 numbers are used as written: "R3C4" gives row 3, column 4. When neither pattern
            // matches, the groups are empty strings and int.Parse throws FormatException.
            var r1c1Pattern = new System.Text.RegularExpressions.Regex(@"^R(?<Row>\d+)C(?<Column>\d+)$");
            var match = r1c1Pattern.Match(cellAddress);
            return new CellAddress
            {
                Row = int.Parse(match.Groups["Row"].Value),
                Column = int.Parse(match.Groups["Column"].Value),
            };
        }
    }
    
    public static bool IsNewExcelFile(string fileName)
    {
        return OfficeFileUtils.IsNewExcelFile(fileName);
    }

    public static bool IsOldExcelFile(string fileName)
    {
        return OfficeFileUtils.IsOldExcelFile(fileName);
    }

    public static bool IsExcelFile(string fileName)
    {
        return OfficeFileUtils.IsExcelFile(fileName);
    }

    public static bool IsCsvFile(string fileName)
    {
        // Matches ".csv" at the end of the name, ignoring case.
        return fileName.EndsWith(".csv", StringComparison.OrdinalIgnoreCase);
    }
}

public class CellAddress
{
    public int Row { get; set; }
    public int Column { get; set; }
}
