/*
 * Links two DataGridView controls as a pair, compares their contents cell by cell and shows the
 * differences. Once paired, scrolling, selection, column width and row height changes in one grid
 * are copied to the other. Each compare reads the source DataTable kept in each grid's Tag.
 * ByOrder compares rows by position; ByFullRowData and ByKeyValue first realign the rows so that
 * matching rows share an index, with empty rows filling the gaps. CheckData then colours every
 * differing cell and can hide rows that are fully equal. InitPairDgv must run first, because every
 * handler and compare looks up the partner through GetPairDgv and does nothing when there is none.
 */
using System.Data;
using DranoNia.NpoiCommon;

namespace ExcelCompareCore
{
    /// <summary>
    /// 对比方式
    /// </summary>
    public enum CompareMode
    {
        /// <summary>
        /// 按顺序对比
        /// </summary>
        ByOrder,

        /// <summary>
        /// 按主键列值对比
        /// </summary>
        ByKeyValue,

        /// <summary>
        /// 按整行数据对比
        /// </summary>
        ByFullRowData
    }

    /// <summary>
    /// 对比公共类
    /// </summary>
    public class CompareCommon
    {
        /// <summary>
        /// Only the first grid of each pair is a key, so a lookup from the second grid goes through
        /// the value search in GetPairDgv.
        /// </summary>
        public Dictionary<DataGridView, DataGridView> DgvPairs { get; private set; } = new Dictionary<DataGridView, DataGridView>();
        /// <summary>
        /// Key column indices, in ascending order, stored under the grid that was passed to
        /// SetKeyColumns; CompareDataByKey reads only the entry of the grid it is given.
        /// </summary>
        public Dictionary<DataGridView, List<int>> DgvKeyColumns { get; private set; } = new Dictionary<DataGridView, List<int>>();

        /// <summary>
        /// 隐藏相同行
        /// </summary>
        public bool HideSameRow { get; set; }

        /// <summary>
        /// 对比模式
        /// </summary>
        public CompareMode CompareMode { get; set; }

        /// <summary>
        /// 重置
        /// </summary>
        public void Reset()
        {
            // Event handlers attached in InitPairDgv stay subscribed; after a reset they find no
            // partner and return early.
            DgvPairs.Clear();
            DgvKeyColumns.Clear();
        }

        /// <summary>
        /// 获取关联的另一个dgv
        /// </summary>
        public DataGridView? GetPairDgv(DataGridView dgv)
        {
            DataGridView? dgv2 = null;
            if (DgvPairs.ContainsKey(dgv))
            {
                dgv2 = DgvPairs[dgv];
            }
            else if (DgvPairs.ContainsValue(dgv))
            {
                // ContainsValue has already confirmed a match, so First cannot throw; if the grid
                // is the partner of several keys, the first pair found wins.
                dgv2 = DgvPairs.Where(x => x.Value == dgv).First().Key;
            }

            return dgv2;
        }

        /// <summary>
        /// 初始化dgv
        /// </summary>
        public void InitPairDgv(DataGridView dgv1, DataGridView dgv2, ContextMenuStrip cms)
        {
            dgv1.ContextMenuStrip = cms;
            dgv2.ContextMenuStrip = cms;

            // The indexer overwrites any earlier partner of dgv1 instead of throwing on a
            // duplicate key.
            DgvPairs[dgv1] = dgv2;
            dgv1.Scroll += Dgv_Scroll;
            dgv2.Scroll += Dgv_Scroll;

            dgv1.SelectionChanged += Dgv_SelectionChanged;
            dgv2.SelectionChanged += Dgv_SelectionChanged;

            dgv1.ColumnWidthChanged += Dgv_ColumnWidthChanged;
            dgv2.ColumnWidthChanged += Dgv_ColumnWidthChanged;

            dgv1.RowHeightChanged += Dgv_RowHeightChanged;
            dgv2.RowHeightChanged += Dgv_RowHeightChanged;
        }

        /// <summary>
        /// 关联行高调整
        /// </summary>
        private void Dgv_RowHeightChanged(object? sender, DataGridViewRowEventArgs e)
        {
            if (sender == null)
                return;
            var dgv1 = (DataGridView)sender;
            var dgv2 = GetPairDgv(dgv1);
            if (dgv2 == null)
                return;

            // The partner may have fewer rows, so out-of-range indices are ignored.
            if (e.Row.Index >= dgv2.RowCount)
                return;
            // Setting the partner's height raises its own RowHeightChanged, which calls back here
            // with an equal height; this check stops that echo.
            if (dgv2.Rows[e.Row.Index].Height == e.Row.Height)
                return;

            dgv2.Rows[e.Row.Index].Height = e.Row.Height;
        }

        /// <summary>
        /// 关联列宽调整
        /// </summary>
        private void Dgv_ColumnWidthChanged(object? sender, DataGridViewColumnEventArgs e)
        {
            if (sender == null)
                return;
            var dgv1 = (DataGridView)sender;
            var dgv2 = GetPairDgv(dgv1);
            if (dgv2 == null)
                return;
            // Same guard and echo stop as for row heights, applied to columns.
            if (e.Column.Index >= dgv2.ColumnCount)
                return;
            if (dgv2.Columns[e.Column.Index].Width == e.Column.Width)
                return;
            dgv2.Columns[e.Column.Index].Width = e.Column.Width;
        }

        /// <summary>
        /// 关联滚动
        /// </summary>
        private void Dgv_Scroll(object? sender, ScrollEventArgs e)
        {
            if (sender == null)
                return;
            var dgv1 = (DataGridView)sender;
            var dgv2 = GetPairDgv(dgv1);
            if (dgv2 == null)
                return;

            // Unhooked while the partner's position is set, so its Scroll event does not push the
            // position back onto dgv1; it is re-hooked at the end.
            dgv2.Scroll -= Dgv_Scroll;

            // The index is -1 when no row is displayed; the upper bound protects a shorter
            // partner.
            if (dgv1.FirstDisplayedScrollingRowIndex < dgv2.RowCount && dgv1.FirstDisplayedScrollingRowIndex >= 0)
            {
                dgv2.FirstDisplayedScrollingRowIndex = dgv1.FirstDisplayedScrollingRowIndex;
            }

            if (dgv1.FirstDisplayedScrollingColumnIndex < dgv2.ColumnCount
                && dgv1.FirstDisplayedScrollingColumnIndex >= 0)
            {
                dgv2.FirstDisplayedScrollingColumnIndex = dgv1.FirstDisplayedScrollingColumnIndex;
            }

            dgv2.Scroll += Dgv_Scroll;
        }

        /// <summary>
        /// 关联选择
        /// </summary>
        private void Dgv_SelectionChanged(object? sender, EventArgs e)
        {
            if (sender == null)
                return;
            var dgv1 = (DataGridView)sender;
            var dgv2 = GetPairDgv(dgv1);
            if (dgv2 == null)
                return;

            // Unhooked for the same reason as in Dgv_Scroll: changing the partner's selection
            // would otherwise fire this handler in the opposite direction.
            dgv2.SelectionChanged -= Dgv_SelectionChanged;

            // Snapshot of the partner's current selection. Cells matched below are removed and
            // whatever is left is deselected, so the partner ends up selecting the same positions
            // as dgv1. Example: dgv1 selects column 0, row 1 while dgv2 had column 2, row 2
            // selected; afterwards dgv2 has only column 0, row 1 selected.
            List<DataGridViewCell> list = new List<DataGridViewCell>();
            foreach (DataGridViewCell c in dgv2.SelectedCells)
                list.Add(c);

            foreach (DataGridViewCell cell1 in dgv1.SelectedCells)
            {
                // Cells outside the partner's size are skipped, so only the overlapping area is
                // mirrored.
                if (cell1.ColumnIndex >= dgv2.ColumnCount || cell1.RowIndex >= dgv2.RowCount)
                    continue;
                var cell2 = dgv2[cell1.ColumnIndex, cell1.RowIndex];
                cell2.Selected = true;
                list.RemoveAll(x => x == cell2);
            }

            list.ForEach(cell => { cell.Selected = false; });

            dgv2.SelectionChanged += Dgv_SelectionChanged;
        }

        /// <summary>
        /// 颜色设置
        /// </summary>
        public static Color ErrorCellBackColor { get; set; } = Color.Red;

        /// <summary>
        /// 显示数据到底表
        /// </summary>
        public void ShowDataToGrid(DataGridView dgv, DataTable? data = null)
        {
            // Rebuilding from scratch drops the previous error colours, hidden rows and header
            // styles.
            dgv.Rows.Clear();
            dgv.Columns.Clear();
            // With no table passed, the Tag table is shown. CompareDataWith passes its realigned
            // tables directly and never stores them in Tag, so the next compare still starts from
            // the source data.
            data ??= dgv.Tag as DataTable;
            if (data == null || data.Columns.Count == 0)
                return;

            foreach (DataColumn col in data.Columns)
            {
                DataGridViewTextBoxColumn c = new DataGridViewTextBoxColumn();
                c.HeaderText = col.ColumnName;
                c.SortMode = DataGridViewColumnSortMode.NotSortable; //暂时不能使用排序
                dgv.Columns.Add(c);
            }

            foreach (DataRow row in data.Rows)
            {
                string[] arr = new string[data.Columns.Count];
                for (int i = 0; i < data.Columns.Count; i++)
                {
                    // Every value is stored as a string, which GetData and CheckData rely on.
                    arr[i] = row[i]?.ToString() ?? string.Empty;
                }
                int idx = dgv.Rows.Add(arr);
                // Row headers show a 1-based position in the displayed grid; after realignment
                // this is the aligned position, not the source row number.
                dgv.Rows[idx].HeaderCell.Value = (idx + 1).ToString();
            }
        }

        /// <summary>
        /// 从表格中读取数据
        /// </summary>
        public List<List<string>> GetDataFromGrid(DataGridView dgv)
        {
            List<List<string>> vLst = new List<List<string>>(dgv.Rows.Count);
            foreach (DataGridViewRow dgvRow in dgv.Rows)
            {
                List<string> data = new List<string>(dgv.Columns.Count);
                for (int i = 0; i < dgv.Columns.Count; i++)
                {
                    // Null cell values are read as empty strings.
                    data.Add(dgvRow.Cells[i].Value?.ToString() ?? string.Empty);
                }
                vLst.Add(data);
            }
            return vLst;
        }

        /// <summary>
        /// 比较
        /// </summary>
        /// <param name="dgv1"></param>
        public void Refresh(DataGridView dgv1)
        {
            // Repeats the last mode used. ByKeyValue does nothing if dgv1 has no key columns
            // registered.
            if (CompareMode == CompareMode.ByOrder)
            {
                CompareDataByOrder(dgv1);
            }
            else if (CompareMode == CompareMode.ByFullRowData)
            {
                CompareDataByFullRowData(dgv1);
            }
            else if (CompareMode == CompareMode.ByKeyValue)
            {
                CompareDataByKey(dgv1);
            }
        }

        /// <summary>
        /// 比较(按整行数据对比)
        /// </summary>
        public void CompareDataByFullRowData(DataGridView dgv1)
        {
            // Storing the mode lets a later Refresh repeat this comparison.
            CompareMode = CompareMode.ByFullRowData;
            var com = new RowEqualityComparer();
            CompareDataWith(dgv1, com);
        }

        /// <summary>
        /// 比较(按顺序对比)
        /// </summary>
        public void CompareDataByOrder(DataGridView dgv1)
        {
            CompareMode = CompareMode.ByOrder;
            var dgv2 = GetPairDgv(dgv1);
            if (dgv2 == null)
                return;
            // No realignment happens here, so row n on one side is compared with row n on the
            // other.
            ShowDataToGrid(dgv1);
            ShowDataToGrid(dgv2);
            SetKeyColumnStyle(dgv1);
            CheckData(dgv1, dgv2);
        }

        /// <summary>
        /// 比较
        /// </summary>
        /// <param name="dgv1"></param>
        /// <param name="comparer"></param>
        public void CompareDataWith(DataGridView dgv1, IEqualityComparer<List<string>> comparer)
        {
            var dgv2 = GetPairDgv(dgv1);
            if (dgv2 == null)
                return;
            DataTable? dt1 = dgv1.Tag as DataTable;
            DataTable? dt2 = dgv2.Tag as DataTable;
            if (dt1 == null || dt2 == null)
                return;
            // Both tables are converted using the wider column count, so rows from both sides have
            // the same width when the comparer checks them.
            int maxColCount = Math.Max(dt1.Columns.Count, dt2.Columns.Count);
            var l1 = Fenratra.Core.Utils.DataTableUtils.ConvertToDataList(dt1, maxColCount);
            var l2 = Fenratra.Core.Utils.DataTableUtils.ConvertToDataList(dt2, maxColCount);

            // A copy of l1, so empty rows can be appended without changing the list being looped
            // over.
            List<List<string>> nl1 = new List<List<string>>(l1);
            var nl2 = new List<List<string>>();

            // Greedy matching. Each l1 row, in order, takes the first remaining l2 row that the
            // comparer treats as equal, and that row is removed so it cannot match twice. Example:
            // l1 = [A, B, C] and l2 = [C, D, A] give nl1 = [A, B, C, empty] and nl2 = [A, empty,
            // C, D].
            foreach (List<string> item1 in l1)
            {
                var item2 = l2.FirstOrDefault((List<string> x) => comparer.Equals(item1, x));
                if (item2 == null)
                    nl2.Add(new List<string>());
                else
                {
                    nl2.Add(item2);
                    l2.Remove(item2);
                }
            }

            // Unmatched l2 rows go at the end, each facing an empty row on the left.
            if (l2.Count > 0)
            {
                nl2.AddRange(l2);
                for (int i = 0; i < l2.Count; i++)
                    nl1.Add(new List<string>());
            }

            ShowDataToGrid(dgv1, Fenratra.Core.Utils.DataTableUtils.ConvertToDataTable(nl1));
            ShowDataToGrid(dgv2, Fenratra.Core.Utils.DataTableUtils.ConvertToDataTable(nl2));

            // Key header colours have to be applied again because ShowDataToGrid rebuilt the
            // columns.
            SetKeyColumnStyle(dgv1);
            CheckData(dgv1, dgv2);
        }

        /// <summary>
        /// 比较(按主键值对比)
        /// </summary>
        public void CompareDataByKey(DataGridView dgv1)
        {
            // If no key columns are registered for this grid, nothing happens and the mode stays
            // as it was.
            if (!DgvKeyColumns.TryGetValue(dgv1, out var cols))
                return;
            CompareMode = CompareMode.ByKeyValue;
            var com = new KeyColEqualityComparer(cols);
            CompareDataWith(dgv1, com);
        }

        /// <summary>
        /// 比较
        /// </summary>
        public void CheckData(DataGridView dgv1, DataGridView dgv2)
        {
            // The loops cover the larger size on each axis. Cells missing on one side read as
            // empty, so they count as different only when the other side is not empty.
            int maxRowCount = Math.Max(dgv1.RowCount, dgv2.RowCount);
            int maxColCount = Math.Max(dgv1.ColumnCount, dgv2.ColumnCount);

            for (int rowIdx = 0; rowIdx < maxRowCount; rowIdx++)
            {
                bool bSame = true;
                for (int colIdx = 0; colIdx < maxColCount; colIdx++)
                {
                    // The call comes before && so that every cell in the row is checked and
                    // coloured; with the operands swapped, the first difference would stop the
                    // marking of the rest of the row.
                    bSame = CheckData(dgv1, dgv2, rowIdx, colIdx) && bSame;
                }

                // Rows are only hidden here, never shown again; they reappear when the next
                // compare rebuilds the grids.
                if (bSame && HideSameRow)
                {
                    if (rowIdx < dgv1.Rows.Count)
                    {
                        dgv1.Rows[rowIdx].Visible = false;
                    }
                    if (rowIdx < dgv2.Rows.Count)
                    {
                        dgv2.Rows[rowIdx].Visible = false;
                    }
                }
            }
        }

        /// <summary>
        /// 比较
        /// </summary>
        private bool CheckData(DataGridView dgvLeft, DataGridView dgvRight,
            int rowIdx, int colIdx)
        {
            var leftVal = GetData(dgvLeft, rowIdx, colIdx);
            var rightVal = GetData(dgvRight, rowIdx, colIdx);
            // An ordinal, case-sensitive comparison, so "a" and "A" count as different.
            if (!string.Equals(leftVal, rightVal))
            {
                SetError(dgvLeft, rowIdx, colIdx);
                SetError(dgvRight, rowIdx, colIdx);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 获取值
        /// </summary>
        private string GetData(DataGridView dgv, int rowIdx, int colIdx)
        {
            if (rowIdx < dgv.RowCount && colIdx < dgv.ColumnCount)
            {
                // Values that are not strings read as empty.
                return dgv[colIdx, rowIdx].Value as string ?? string.Empty;
            }
            return string.Empty;
        }

        /// <summary>
        /// 标记为不同
        /// </summary>
        private void SetError(DataGridView dgv, int rowIdx, int colIdx)
        {
            // Only the sides that actually have this cell get marked.
            if (rowIdx < dgv.RowCount && colIdx < dgv.ColumnCount)
            {
                var cell = dgv[colIdx, rowIdx];
                cell.Style.BackColor = ErrorCellBackColor;
                var headerCell = cell.OwningRow.HeaderCell;
                var cellStyle = headerCell.Style;
                // The header's fore colour works as a marker that the row is already flagged, so
                // the bold font is created only once per row.
                if (cellStyle.ForeColor != ErrorCellBackColor)
                {
                    cellStyle.Font = new Font(dgv.Font, FontStyle.Bold);
                    cellStyle.ForeColor = ErrorCellBackColor;
                }
            }
        }

        /// <summary>
        /// 显示相同行
        /// </summary>
        /// <param name="dgv1"></param>
        public void ShowSameRows(DataGridView dgv1)
        {
            if (GetPairDgv(dgv1) is not DataGridView dgv2)
                return;

            int colCount = Math.Max(dgv1.ColumnCount, dgv2.ColumnCount);

            var l1 = DataGridViewCom.ReadDgvData(dgv1, colCount);
            var l2 = DataGridViewCom.ReadDgvData(dgv2, colCount);

            // Intersect returns the distinct rows found in both grids, using whole-row equality.
            var list = l1.Intersect(l2, new RowEqualityComparer()).ToList();
            using var form = new ShowDataForm(list) { Text = "提取相同行" };
            form.ShowDialog();
        }

        /// <summary>
        /// 显示不相同行
        /// </summary>
        /// <param name="dgv1"></param>
        public void ShowDiffRows(DataGridView dgv1)
        {
            if (GetPairDgv(dgv1) is not DataGridView dgv2)
                return;

            int colCount = Math.Max(dgv1.ColumnCount, dgv2.ColumnCount);

            var l1 = DataGridViewCom.ReadDgvData(dgv1, colCount);
            var l2 = DataGridViewCom.ReadDgvData(dgv2, colCount);

            var comparer = new RowEqualityComparer();
            var l3 = l1.Intersect(l2, comparer).ToList();
            // The union minus the intersection leaves the rows that appear on only one side, with
            // duplicates merged.
            var list = l1.Union(l2, comparer).Except(l3, comparer).ToList();
            using var form = new ShowDataForm(list) { Text = "提取不同行" };
            form.ShowDialog();
        }

        /// <summary>
        /// 设置主键列
        /// </summary>
        /// <param name="dgv1"></param>
        public void SetKeyColumns(DataGridView dgv1)
        {
            // Collects the columns of all selected cells, each once, in index order.
            var cols = dgv1.SelectedCells.Cast<DataGridViewCell>()
                .Where(x => x.OwningColumn != null)
                .Select(x => x.OwningColumn)
                .Distinct()
                .OrderBy(x => x.Index)
                .ToList();
            // With nothing selected, the previous key setting stays.
            if (cols.Count == 0)
                return;
            // Stored only under dgv1, so later key compares must be started from this same grid.
            DgvKeyColumns[dgv1] = cols.Select(x => x.Index).ToList();
            SetKeyColumnStyle();
        }

        /// <summary>
        /// 设置主键列
        /// </summary>
        /// <param name="keyCols"></param>
        public void SetKeyColumns(DataGridView dgv1, params string[] keyCols)
        {
            // Selects columns by header text; names that are not found are ignored, and if none
            // match, the previous key stays.
            var cols = dgv1.Columns.Cast<DataGridViewColumn>()
                .Where(x => keyCols.Contains(x.HeaderText))
                .Distinct()
                .OrderBy(x => x.Index)
                .ToList();
            if (cols.Count == 0)
                return;
            DgvKeyColumns[dgv1] = cols.Select(x => x.Index).ToList();
            SetKeyColumnStyle();
        }

        /// <summary>
        /// 设置列样式
        /// </summary>
        public void SetKeyColumnStyle()
        {
            // Restyles every grid that has key columns, along with each grid's partner.
            foreach (var item in DgvKeyColumns)
            {
                var dgv = item.Key;
                SetKeyColumnStyle(dgv);
            }
        }

        /// <summary>
        /// 设置列样式
        /// </summary>
        /// <param name="dgv1"></param>
        private void SetKeyColumnStyle(DataGridView? dgv1)
        {
            if (dgv1 == null)
                return;
            if (!DgvKeyColumns.TryGetValue(dgv1, out var cols))
                return;
            foreach (DataGridViewColumn col in dgv1.Columns)
            {
                // Key columns are yellow and all other columns light grey.
                if (cols.Contains(col.Index))
                {
                    col.HeaderCell.Style.BackColor = Color.Yellow;
                }
                else
                {
                    col.HeaderCell.Style.BackColor = Color.LightGray;
                }
            }
            // The partner gets the same column indices by position, even when its header texts
            // differ.
            if (GetPairDgv(dgv1) is not DataGridView dgv2)
                return;
            foreach (DataGridViewColumn col in dgv2.Columns)
            {
                // Uses the key indices of dgv1, not any indices stored for dgv2.
                if (cols.Contains(col.Index))
                {
                    col.HeaderCell.Style.BackColor = Color.Yellow;
                }
                else
                {
                    col.HeaderCell.Style.BackColor = Color.LightGray;
                }
            }
        }
    }

}
