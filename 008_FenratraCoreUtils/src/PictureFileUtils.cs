/*
 * Recognises image files by one of six extensions, ignoring case, and lazily lists the matching
 * files under a folder. A missing folder yields an empty sequence instead of an error. File
 * contents are never checked.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Fenratra.Core.Utils;

public static class PictureFileUtils
{
    private static readonly string[] PictureExtensions = { ".jpg", ".jpeg", ".jpe", ".bmp", ".gif", ".png" };

    public static bool IsPicture(string file)
    {
        var ext = Path.GetExtension(file);
        return PictureExtensions.Any(x => string.Equals(ext, x, StringComparison.OrdinalIgnoreCase));
    }

    public static IEnumerable<string> GetAllPictureFiles(string folder, SearchOption searchOption)
    {
        if (!Directory.Exists(folder))
        {
            yield break;
        }

        foreach (string file in Directory.EnumerateFiles(folder, "*.*", searchOption))
        {
            if (IsPicture(file))
            {
                yield return file;
            }
        }
    }
}
