using System.Collections.Generic;
using System.Linq;

namespace ExcelCompareCore
{
    /// <summary>
    /// 按主键列比较
    /// </summary>
    class KeyColEqualityComparer : IEqualityComparer<List<string>>
    {
        private readonly List<int> _cols;
        /// <summary>
        /// The comparer keeps the given list itself, so later changes to that list change how rows
        /// are matched.
        /// </summary>
        public KeyColEqualityComparer(List<int> cols)
        {
            _cols = cols;
        }
        public bool Equals(List<string> x, List<string> y)
        {
            if (x == null && y == null) return true;
            if (x == null || y == null) return false;

            foreach (int i in _cols)
            {
                // A key column past the end of a row counts as an empty string, as in GetHashCode.
                if ((i < x.Count ? x[i] : string.Empty) != (i < y.Count ? y[i] : string.Empty)) return false;
            }
            return true;
        }
        public int GetHashCode(List<string> obj)
        {
            // Key columns past the end hash as an empty string.
            var keyValues = _cols.Select(x => x < obj.Count ? obj[x] : string.Empty);
            return string.Join(",", keyValues).GetHashCode();
        }
    }
}
