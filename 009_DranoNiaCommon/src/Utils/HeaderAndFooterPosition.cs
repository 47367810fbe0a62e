using System.Text.Json.Serialization;

namespace DranoNiaCommon.Utils
{
    /// <summary>
    /// Excel的页眉和页脚枚举;
    /// </summary>
    public enum HeaderAndFooterPosition
    {
        /// <summary>
        /// 左
        /// </summary>
        Left,
        /// <summary>
        /// 中
        /// </summary>
        Center,
        /// <summary>
        /// 右
        /// </summary>
        Right,
    }


}
