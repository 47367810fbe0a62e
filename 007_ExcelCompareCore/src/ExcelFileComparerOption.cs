/*
 * Holds the two file paths, the optional sheet names and the formula-result flag that
 * GetCompareData reads. Validate yields one message per problem, and an empty sequence means the
 * options can be used.
 */
using System.Collections.Generic;

namespace ExcelCompareCore
{
    public class ExcelFileComparerOption
    {
        /// <summary>
        /// 左侧比较文件
        /// </summary>
        public string LeftFilePath { get; set; }
        /// <summary>
        /// 左侧比较工作表
        /// </summary>
        public string LeftFileSheet { get; set; }
        /// <summary>
        /// 右侧比较文件
        /// </summary>
        public string RightFilePath { get; set; }
        /// <summary>
        /// 右侧比较工作表
        /// </summary>
        public string RightFileSheet { get; set; }
        /// <summary>
        /// 比较单元格内容时，是否比较公式的计算结果
        /// </summary>
        public bool CompareFormulaResult { get; set; }
              /// <summary>
        /// 检查选项是否有效。
        /// </summary>
        /// <returns>
        /// 可枚举的错误消息集合。
        /// </returns>
        public IEnumerable<string> Validate()
        {
            // Because of yield, nothing is checked until the result is enumerated. Each
            // enumeration checks again against the current property values.
            if (string.IsNullOrWhiteSpace(LeftFilePath))
                yield return "请选择左侧比较文件。";
            if (string.IsNullOrWhiteSpace(RightFilePath))
                yield return "请选择右侧比较文件。";
            // 注意：左侧和右侧的工作表名要求同时为空或同时不为空，也可以都为空。
            bool hasLeftSheet = !string.IsNullOrWhiteSpace(LeftFileSheet);
            bool hasRightSheet = !string.IsNullOrWhiteSpace(RightFileSheet);
            // Whitespace counts as no sheet. Example: LeftFileSheet "Sheet1" with RightFileSheet "
            // " gives the mismatch message.
            if (hasLeftSheet != hasRightSheet)
                yield return "如果一侧输入了工作表名，另一侧也必须输入工作表名。";
        }
    }
}
