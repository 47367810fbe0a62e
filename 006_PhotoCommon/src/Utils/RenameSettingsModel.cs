/*
 * Holds the options for photo renaming: the source folder and recursion, the name prefix and
 * suffix (fixed text or the original name), date patterns for the file name and a date subfolder,
 * flattening, a Subject mark and the preview display.
 */
namespace PhotoCommon.Utils;

public class RenameSettingsModel
{
    public string SrcFilePath { get; set; }
    public bool ContainsSubFolder { get; set; }
    public string Prefix { get; set; }
    public bool PrefixUseOrgFileName { get; set; }
    public string Suffix { get; set; }
    public bool SuffixUseOrgFileName { get; set; }
    public string FileNameDateTimePattern { get; set; }
    public string SubDirectoryDatePattern { get; set; }

    public bool DeleteOriginalDirectory { get; set; }

    public string MoveToNoDateTimePhotosDirectoryName { get; set; }

    public bool VideoFileRename { get; set; }

    public bool MoveToVideoDirectory { get; set; }
    public string MoveToVideoDirectoryName { get; set; }

    public string PhotoMark { get; set; }

    public string SampleFileName
    {
        get;
        set;
    }

    public bool SampleDisplay { get; set; } = false;

    /// <summary>
    /// By default subfolders are searched, and the prefix and suffix come from the fixed text
    /// fields.
    /// </summary>
    public RenameSettingsModel()
    {
        PrefixUseOrgFileName = false;
        SuffixUseOrgFileName = false;
        ContainsSubFolder = true;
        VideoFileRename = false;
        MoveToVideoDirectory = true;
    }
}
