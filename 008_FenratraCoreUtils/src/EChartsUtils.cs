/*
 * Joins values into comma-separated literals. Strings are wrapped in single quotes, with
 * backslashes escaped before quotes, so ["a'b", "c"] becomes 'a\'b','c'. Number data is joined
 * unchanged.
 */
using System.Collections.Generic;
using System.Linq;

namespace Fenratra.Core.Utils;

public static class EChartsUtils
{
    public static string ToEChartsStringData(this IEnumerable<string> data)
    {
        return string.Join(",", data.Select(x => "'" + x.Replace("\\", "\\\\").Replace("'", "\\'") + "'"));
    }
    
    public static string ToEChartsNumberData(this IEnumerable<string> data)
    {
        return string.Join(",", data);
    }
}
