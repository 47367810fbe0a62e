/*
 * Treats two rows of cell text as equal only when they have the same length and each cell matches
 * exactly. The hash joins the cells with commas, so ["a,b"] and ["a","b"] share a hash, but Equals
 * still tells them apart.
 */
using System.Collections.Generic;
using System.Linq;

namespace ExcelCompareCore
{
    class RowEqualityComparer : IEqualityComparer<List<string>>
    {
        public bool Equals(List<string> x, List<string> y)
        {
            if (x == null && y == null) return true;
            if (x == null || y == null) return false;
            if (x.Count != y.Count) return false;
            for (int i = 0; i < x.Count; i++)
            {
                if (x[i] != y[i]) return false;
            }
            return true;
        }
        public int GetHashCode(List<string> obj)
        {
            return string.Join(",", obj).GetHashCode();
        }
    }
}
