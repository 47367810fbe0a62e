/*
 * Sets up read-only grids for comparison results and reads their text back as rows of strings.
 * InitCompareGrid fixes the look of the grid and attaches the binding handler. After that, each
 * DataSource binding numbers the rows from 1, turns off column sorting and resizes the grid.
 * ReadDgvData turns the displayed cell text into List<List<string>>, the row shape the equality
 * comparers work on.
 */
using DranoNiaCommon.Extensions;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ExcelCompareCore
{
    static class DataGridViewCom
    {
        /// <summary>
        /// 初始化比较结果表
        /// </summary>
        /// <param name="dgv">比较结果表</param>
        public static void InitCompareGrid(this DataGridView dgv)
        {
            dgv.BackgroundColor = Color.LightYellow;
            dgv.ReadOnly = true;
            dgv.Dock = DockStyle.Fill;
            dgv.AllowUserToAddRows = false;
            dgv.AllowUserToOrderColumns = false;
            dgv.AllowUserToDeleteRows = false;
            dgv.AllowUserToResizeRows = true;
            dgv.DefaultCellStyle.WrapMode = DataGridViewTriState.True;//单元格文本换行。
            // Turning header visual styles off lets the header alignments set below take effect.
            dgv.EnableHeadersVisualStyles = false;
            dgv.SetDoubleBuffered(true);

            dgv.ColumnHeadersHeight = 30;
            dgv.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv.RowHeadersWidth = 60;
            dgv.RowHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            // Each call adds another subscription, so calling this twice on one grid runs the
            // handler twice per binding.
            dgv.DataBindingComplete += Dgv_DataBindingComplete;
        }

        /// <summary>
        /// Attached by InitCompareGrid: a grid bound through DataSource gets numbered rows and
        /// auto-sizing.
        /// </summary>
        static void Dgv_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            var dgv = (DataGridView)sender;

            //设置行序号
            var rowNum = 1;
            foreach (DataGridViewRow row in dgv.Rows)
            {
                // Row header numbers are 1-based and right-aligned within the 60-pixel header set
                // in InitCompareGrid.
                row.HeaderCell.Value = (rowNum++).ToString();
            }
            foreach (DataGridViewColumn item in dgv.Columns)
            {
                item.SortMode = DataGridViewColumnSortMode.NotSortable;
                item.MinimumWidth = 100;
            }
            foreach (DataGridViewRow row in dgv.Rows)
            {
                // The 30-pixel minimum stays in force when AutoResizeRows below fits rows to
                // wrapped text.
                row.MinimumHeight = 30;
            }
            dgv.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.DisplayedCells, 60, 250);
            dgv.AutoResizeRows(DataGridViewAutoSizeRowsMode.AllCells);
        }
        /// <summary>
        /// 读取DataGridView的数据
        /// 确保行总有 totalColumnCount 列（不足补 ""）
        /// </summary>
        public static List<List<string>> ReadDgvData(
            this DataGridView dgv, int totalColumnCount)
        {
            // The padding loop below uses dgv.ColumnCount as its start, so each row holds at least
            // max(ColumnCount, totalColumnCount) strings.
            var ret = new List<List<string>>(dgv.Rows.Count);
            foreach (DataGridViewRow row in dgv.Rows)
            {
                var rowList = new List<string>();
                // 先把网格里的值加进来
                foreach (DataGridViewCell cell in row.Cells)
                {
                    // FormattedValue is the text the grid displays, not the raw Value, and a null
                    // value becomes "".
                    rowList.Add(cell.FormattedValue?.ToString() ?? string.Empty);
                }
                // 末尾补齐到 totalColumnCount
                for (int c = dgv.ColumnCount; c < totalColumnCount; c++)
                {
                    // Example: a grid with 3 columns and totalColumnCount 5 gives
                    // ["a","b","c","",""]. With totalColumnCount 3 or less nothing is added and
                    // nothing is trimmed.
                    rowList.Add(string.Empty);
                }
                ret.Add(rowList);
            }
            return ret;
        }
    }
}
