/*
 * Labels for where inserted text goes in a file name: start, end or custom. All builds a new list
 * in that order on each access.
 */
namespace DranoNiaCommon.Utils
{
    /// <summary>
    /// 插入位置（开头、末尾、自定义）
    /// </summary>
    public static class FileNamePosition
    {
        public const string Start = "开头";

        public const string End = "末尾";

        /// <summary>
        /// 按位置或前后文字自定义
        /// </summary>
        public const string Symbol = "自定义";

        public static IList<string> All => new List<string> { Start, End, Symbol };
    }
}
