using System.ComponentModel;
using System.Text.Json.Serialization;

namespace DranoNiaCommon.Utils
{

    /// <summary>
    /// Excel选择范围
    /// </summary>
    public enum ExcelArea
    {
        /// <summary>
        /// 单元格区域
        /// </summary>
        [Description("单元格")]
        Cells,
        /// <summary>
        /// 工作表名
        /// </summary>
        SheetName,
        /// <summary>
        /// 所有形状
        /// </summary>
        Shapes,
        /// <summary>
        /// 页眉
        /// </summary>
        Header,
        /// <summary>
        /// 页脚
        /// </summary>
        Footer,
        /// <summary>
        /// 页眉页脚
        /// </summary>
        HeaderAndFooter,
        /// <summary>
        /// 批注
        /// </summary>
        Comment
    }

}
