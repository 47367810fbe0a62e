namespace DranoNiaCommon.Utils;

/// <summary>
/// Chooses what an Excel copy carries: values, formatting or both.
/// </summary>
public enum ExcelCopyContent
{
    /// <summary>
    /// 仅数据
    /// </summary>
    DataOnly,
    /// <summary>
    /// 仅样式为主
    /// </summary>
    StyleOnly,
    /// <summary>
    /// 数据与样式
    /// </summary>
    DataAndStyle
}
