/*
 * Formats a byte count in the largest unit from B to TB that keeps the value at least 1, and
 * converts a size between two FileSizeUnit values. Both round with Math.Round, which sends
 * midpoints to the even neighbour.
 */
using System;

namespace Fenratra.Core.Utils;

public class FileSize
{
    private double _byteSize;
    
    public FileSize(double byteSize)
    {
        this._byteSize = byteSize;
    }

    public string ToDisplaySize(int digits = 0)
    {
        // Thresholds are checked from the smallest upward. 1536 bytes is not below KB but is below
        // MB, so it shows as 1536 / 1024 = 1.5: "2 KB" with 0 digits or "1.5 KB" with 1. Anything
        // from TB up stays in TB.
        if (FileSizeUnit.KB.Value > _byteSize)
        {
            return Math.Round(_byteSize, digits) + " " + FileSizeUnit.B.Label1;
        }

        if (FileSizeUnit.MB.Value > _byteSize)
        {
            var kb = _byteSize / FileSizeUnit.KB.Value;
            return Math.Round(kb, digits) + " " + FileSizeUnit.KB.Label1;
        }

        if (FileSizeUnit.GB.Value > _byteSize)
        {
            var mb = _byteSize / FileSizeUnit.MB.Value;
            return Math.Round(mb, digits) + " " + FileSizeUnit.MB.Label1;
        }

        if (FileSizeUnit.TB.Value > _byteSize)
        {
            var gb = _byteSize / FileSizeUnit.GB.Value;
            return Math.Round(gb, digits) + " " + FileSizeUnit.GB.Label1;
        }

        var tb = _byteSize / FileSizeUnit.TB.Value;
        return Math.Round(tb, digits) + " " + FileSizeUnit.TB.Label1;
    }
    
    public static double ConvertUnit(double size, FileSizeUnit fromUnit, FileSizeUnit toUnit, int digits = 0)
    {
        // Scales through bytes: 2048 KB to MB is 2048 × 1024 / 1048576 = 2.
        return Math.Round(size * fromUnit.Value / toUnit.Value, digits);
    }
}
