namespace PictureOcrCore.Utils;
/// <summary>
/// Holds shared labels; the file-name column header in result tables.
/// </summary>
public static class OcrConst {
    /// <summary>
    /// 文件名
    /// </summary>
    public const string 文件名 = "文件名";
}
