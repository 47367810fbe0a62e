/*
 * Classifies paths by extension as Excel, Word, PowerPoint or PDF. For each Office kind it
 * separates the newer extensions in the three arrays from the older .xls, .doc and .ppt. It also
 * lists the newer-format files in a directory. The checks compare only the extension and ignore
 * case. The files themselves are never opened.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Fenratra.Core.Utils;

public static class OfficeFileUtils
{
    /// <summary>
    /// These arrays also drive GetOfficeFiles, so adding an extension here widens both the checks
    /// and the directory search.
    /// </summary>
    public static readonly string[] NewExcelExtensions = { ".xlsx", ".xlsm" };

    public static readonly string[] NewWordExtensions = { ".docx", ".docm" };

    public static readonly string[] NewPowerPointExtensions = { ".pptx", ".pptm" };

    public static bool IsExcelFile(string fileName)
    {
        return IsNewExcelFile(fileName) || IsOldExcelFile(fileName);
    }

    /// <summary>
    /// Unlike its siblings, this is declared as an extension method on string. "book.XLSX" returns
    /// true, and a name with no extension returns false.
    /// </summary>
    public static bool IsNewExcelFile(this string fileName)
    {
        string ext = Path.GetExtension(fileName);
        return NewExcelExtensions.Any(x => string.Equals(ext, x, StringComparison.OrdinalIgnoreCase));
    }

    public static bool IsNewExcelWithMacroFile(string fileName)
    {
        return string.Equals(Path.GetExtension(fileName), ".xlsm", StringComparison.OrdinalIgnoreCase);
    }

    public static bool IsOldExcelFile(string fileName)
    {
        return string.Equals(Path.GetExtension(fileName), ".xls", StringComparison.OrdinalIgnoreCase);
    }

    public static bool IsWordFile(string fileName)
    {
        return IsNewWordFile(fileName) || IsOldWordFile(fileName);
    }

    public static bool IsNewWordFile(string fileName)
    {
        string ext = Path.GetExtension(fileName);
        return NewWordExtensions.Any(x => string.Equals(ext, x, StringComparison.OrdinalIgnoreCase));
    }

    public static bool IsOldWordFile(string fileName)
    {
        return string.Equals(Path.GetExtension(fileName), ".doc", StringComparison.OrdinalIgnoreCase);
    }

    public static bool IsPowerPointFile(string fileName)
    {
        return IsNewPowerPointFile(fileName) || IsOldPowerPointFile(fileName);
    }

    public static bool IsNewPowerPointFile(string fileName)
    {
        string ext = Path.GetExtension(fileName);
        return NewPowerPointExtensions.Any(x => string.Equals(ext, x, StringComparison.OrdinalIgnoreCase));
    }

    public static bool IsOldPowerPointFile(string fileName)
    {
        return string.Equals(Path.GetExtension(fileName), ".ppt", StringComparison.OrdinalIgnoreCase);
    }

    public static bool IsNewFormatFile(string fileName)
    {
        return IsNewWordFile(fileName) || IsNewExcelFile(fileName) || IsNewPowerPointFile(fileName);
    }

    public static bool IsPdfFile(string fileName)
    {
        return string.Equals(Path.GetExtension(fileName), ".pdf", StringComparison.OrdinalIgnoreCase);
    }

    /// <summary>
    /// The directory is searched once per extension, so files come grouped by extension rather than
    /// in directory order. Older formats such as .xls are not included. Because this is an
    /// iterator, nothing is read and a missing directory raises no error until enumeration starts.
    /// </summary>
    public static IEnumerable<string> GetOfficeFiles(string imageDirectory, bool containsSubDirectory)
    {
        var so = containsSubDirectory ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly;
        var list = new List<string>();
        list.AddRange(NewExcelExtensions);
        list.AddRange(NewWordExtensions);
        list.AddRange(NewPowerPointExtensions);
        foreach (var ext in list)
        {
            var files = Directory.EnumerateFiles(imageDirectory, "*" + ext, so);
            foreach (var file in files)
            {
                yield return file;
            }
        }
    }
}
