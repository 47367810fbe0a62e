using System.IO;
using DranoNiaCommon.Models;

namespace Tests;

/// <summary>The folder the licence check keeps for a test's software, under the user's local application data.</summary>
public static class AppData
{
    public static void Remove(SoftwareInfo? info)
    {
        if (info != null) Directory.Delete(info.AppDataDir, true);
    }
}

/// <summary>A fresh folder under the temp folder, deleted after the test.</summary>
public sealed class TempDir : IDisposable
{
    public string Path { get; }

    /// <param name="baseDir">where the folder goes; the temp folder when none is given</param>
    public TempDir(string? baseDir = null)
    {
        Path = System.IO.Path.Combine(baseDir ?? System.IO.Path.GetTempPath(), "t" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(Path);
    }

    public string File(string relative, string? text = null)
    {
        var file = System.IO.Path.Combine(Path, relative);
        Directory.CreateDirectory(System.IO.Path.GetDirectoryName(file)!);
        if (text != null) System.IO.File.WriteAllText(file, text);
        return file;
    }

    public void Dispose()
    {
        try { Directory.Delete(Path, true); } catch (IOException) { }
    }
}
