namespace PhotoCommon.Utils;

/// <summary>
/// Base class that reports progress, one file at a time, to listeners.
/// </summary>
public class RenameBaseUtil
{
    public delegate void PerformStep(string fileName);

    /// <summary>
    /// Occurs when process changed single file
    /// </summary>
    public event PerformStep FileRenamed;

    protected void RaiseFileRenamed(string fileName)
    {
        FileRenamed?.Invoke(fileName);
    }
}
