/*
 * Defines byte units from B through PB as label-value pairs whose value is the unit's size in
 * bytes, each 1024 times the previous. It can also look a unit up by its label.
 */
namespace Fenratra.Core.Utils;

public sealed class FileSizeUnit : LabelValuePair<long>
{
    /// <summary>
    /// Static fields initialize in the order written, and each one reads the previous unit's Value,
    /// so reordering them would read a null field. PB comes to 1024^5 bytes, well inside the range
    /// of long.
    /// </summary>
    public static readonly FileSizeUnit B = new FileSizeUnit(1, ["B"]);
    public static readonly FileSizeUnit KB = new FileSizeUnit(B.Value * 1024, ["KB"]);
    public static readonly FileSizeUnit MB = new FileSizeUnit(KB.Value * 1024, ["MB"]);
    public static readonly FileSizeUnit GB = new FileSizeUnit(MB.Value * 1024, ["GB"]);
    public static readonly FileSizeUnit TB = new FileSizeUnit(GB.Value * 1024, ["TB"]);
    public static readonly FileSizeUnit PB = new FileSizeUnit(TB.Value * 1024, ["PB"]);
    
    public FileSizeUnit(long value, params string[] labels) : base(value, labels)
    {
        
    }

    public static FileSizeUnit GetByName(string name)
    {
        // The comparison is exact and case-sensitive, so "KB" matches but "kb" or "Kb" returns
        // null, as does any unknown name.
        if (string.Equals(FileSizeUnit.B.Label1, name))
        {
            return FileSizeUnit.B;
        }
        else if (string.Equals(FileSizeUnit.KB.Label1, name))
        {
            return FileSizeUnit.KB;
        }
        else if (string.Equals(FileSizeUnit.MB.Label1, name))
        {
            return FileSizeUnit.MB;
        }
        else if (string.Equals(FileSizeUnit.GB.Label1, name))
        {
            return FileSizeUnit.GB;
        }
        else if (string.Equals(FileSizeUnit.TB.Label1, name))
        {
            return FileSizeUnit.TB;
        }
        else if (string.Equals(FileSizeUnit.PB.Label1, name))
        {
            return FileSizeUnit.PB;
        }

        return null;
    }
}
