/*
 * Turns page-range text such as "3-5,10" into a sorted list of page numbers. Blank text or "*"
 * gives an empty list, which callers read as all pages.
 */
namespace DranoNiaCommon.Utils
{
    public static class PageUtils
    {
        /// <summary>
        /// 根据输入参数解析页码范围
        /// </summary>
        /// <param name="inputPageRange">输入页码范围 3-5,10,16,44-78,，通为""或者*,表示全部</param>
        /// <returns>包含页码的列表</returns>
        public static List<int> GetPageRange(string inputPageRange)
        {
            // 去掉字符首位空格
            var pageRangeList = new List<int>();
            // A null input throws here on Trim; only empty or whitespace text takes the empty-list
            // path.
            string pageRangeStr = inputPageRange.Trim();

            // 通为""或者*
            if (!string.IsNullOrEmpty(pageRangeStr))
            {
                if (pageRangeStr == "*")
                {
                    return pageRangeList;
                }

                // 使用逗号分割多个范围
                string[] ranges = pageRangeStr.Split(',');
                // Worked example for "3-5, 10, x, 8-6". "3-5" adds 3, 4 and 5; "10" adds 10; "x"
                // fails to parse and is skipped. "8-6" adds nothing because start exceeds end.
                // Sorting then gives 3, 4, 5, 10.
                foreach (var range in ranges)
                {
                    // 再切分判断是否有页码开始和结束
                    var valStr = range.Split('-')
                        .Select(x => x.Trim()).ToArray();
                    // 只有单个页码传入
                    if (valStr.Length == 1 && int.TryParse(valStr[0], out var page))
                    {
                        // 转换成整型，存到列表里
                        pageRangeList.Add(page);
                    }

                    // Parts with three or more pieces, such as "1-2-3", match neither branch and
                    // are dropped. "-3" splits into "" and "3", fails to parse and is skipped.
                    // Duplicates such as "2,2" are all kept.
                    if (valStr.Length == 2 && int.TryParse(valStr[0], out var start) &&
                        int.TryParse(valStr[1], out var end))
                    {
                        for (var i = start; i <= end; i++)
                        {
                            pageRangeList.Add(i);
                        }
                    }
                }
            }

            return pageRangeList.OrderBy(x => x).ToList();
        }
    }
}
