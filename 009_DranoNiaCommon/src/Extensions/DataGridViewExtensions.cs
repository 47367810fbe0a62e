/*
 * Extension helpers for DataGridView. They copy the selected cells as tab-separated text, paste
 * tab-separated clipboard text by tiling it over the selection, and clear, select, resize, freeze
 * or snapshot the grid. They also wire up a right-click menu and row numbers. Copying quotes each
 * field with AddQuotes, and pasting splits the text with ParseTsv. PasteClipboardData works out
 * the target rectangle and passes one tile at a time to SetDataToDataGridView, which writes row by
 * row and may add rows. SetControlDoubleBuffered is internal so the ListView helpers can share it.
 */
using System.Data;
using System.Text;
using DranoNiaCommon.Utils;

namespace DranoNiaCommon.Extensions
{
    /// <summary>
    /// DataGridView扩展
    /// </summary>
    public static class DataGridViewExtensions
    {
        /// <summary>
        /// 是否开启双缓冲
        /// </summary>
        public static void SetDoubleBuffered(this DataGridView dgv, bool setting)
        {
            SetControlDoubleBuffered(dgv, setting);
        }

        internal static void SetControlDoubleBuffered(Control ctl, bool setting)
        {
            // DoubleBuffered is a protected property, so it is reached by reflection with
            // NonPublic; if the lookup finds nothing, the null-conditional call does nothing.
            ctl.GetType().GetProperty("DoubleBuffered", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)?.SetValue(ctl, setting, null);
        }

        /// <summary>将选定的单元格复制到剪贴板</summary>
        /// <remarks>将选定的数据及表头复制到剪贴板</remarks>
        public static void CopySelectedCellsValue(this DataGridView dgv, bool withHeader)
        {
            // The output columns are every visible column holding at least one selected cell, with
            // no repeats, from left to right; every line uses this layout so rows with gaps stay
            // aligned.
            List<int> selCols = dgv.SelectedCells.Cast<DataGridViewCell>().Where(x => x.OwningColumn.Visible).Select(x => x.ColumnIndex).Distinct().OrderBy(x => x).ToList();
            // If nothing is selected, or only cells in hidden columns, the clipboard is left
            // unchanged.
            if (!selCols.Any())
            {
                return;
            }

            // This list also holds cells of hidden columns, but they are never looked up, because
            // only the columns in selCols are read.
            List<DataGridViewCell> selCells = dgv.SelectedCells.Cast<DataGridViewCell>().ToList();
            StringBuilder sb = new StringBuilder();
            List<string> strList = new List<string>();

            if (withHeader)
            {
                foreach (int i in selCols)
                {
                    strList.Add(dgv.Columns[i].HeaderText);
                }

                sb.AppendLine(string.Join("\t", strList.Select(x => x.AddQuotes())));
            }

            // Each selected row index in ascending order becomes one line. Example: selected cells
            // (row 0, col 3) and (row 2, col 1) give selCols [1,3]; row 0 then has an empty first
            // field and row 2 an empty second field.
            foreach (IGrouping<int, DataGridViewCell> g in selCells.GroupBy(x => x.RowIndex).OrderBy(x => x.Key))
            {
                strList.Clear();

                foreach (int col in selCols)
                {
                    DataGridViewCell? cell = g.FirstOrDefault(x => x.ColumnIndex == col);
                    // A column with no selected cell in this row, or a null value, still adds an
                    // empty field, so the tabs stay in line with the header.
                    if (cell == null || cell.Value == null)
                    {
                        strList.Add(string.Empty);
                    }
                    else
                    {
                        strList.Add(cell.Value.ToString() ?? string.Empty);
                    }
                }

                sb.AppendLine(string.Join("\t", strList.Select(x => x.AddQuotes())));
            }

            var txt = sb.ToString();

            // AppendLine leaves a line break after the last line; removing it keeps the copied
            // text from ending in an empty line.
            if (txt.Any() && txt.EndsWith(Environment.NewLine))
            {
                txt = txt.Substring(0, txt.Length - Environment.NewLine.Length);
            }

            Clipboard.SetText(txt);
        }

        /// <summary>
        /// 从剪贴板将数粘贴到DataGridView
        /// <param name="dgv"></param>
        /// <param name="extendRows">如果为False，会从选择单元格的开始行/结束行粘贴剪贴板数据
        ///  如果为True，行数会增加从而显示单元格的数据</param>
        /// </summary>
        public static void PasteClipboardData(this DataGridView dgv, bool extendRows = false)
        {
            string pasteText = Clipboard.GetText();
            if (string.IsNullOrEmpty(pasteText))
            {
                return;
            }

            // The clipboard text is split into rows of fields; if there are none, nothing is
            // pasted.
            List<string[]> gridData = pasteText.ParseTsv();
            if (!gridData.Any())
            {
                return;
            }

            if (dgv.ReadOnly)
            {
                return;
            }

            List<DataGridViewCell> selCells = dgv.SelectedCells.Cast<DataGridViewCell>().OrderBy(x => x.RowIndex)
                .ThenBy(x => x.ColumnIndex).ToList();
            DataGridViewCell? firstCell = selCells.FirstOrDefault();

            //处理无选中状态且行为空
            if (firstCell == null && dgv.Rows.Count > 0)
            {
                // With no selection, pasting goes on only for a grid with no rows. It starts at
                // (0,0) with lastRowIndex -1. Without extendRows, endRow becomes -1 and nothing is
                // written; with extendRows, rows are added for each clipboard line.
                return;
            }

            int firstRowIndex = 0;
            int firstColumnIndex = 0;
            int lastRowIndex = dgv.Rows.Count - 1;
            int lastColumnIndex = dgv.Columns.Count - 1;
            if (firstCell != null)
            {
                // Cells are sorted by row and then by column, so this is the leftmost selected
                // cell in the topmost selected row, not always the smallest selected column.
                firstRowIndex = firstCell.RowIndex;
                firstColumnIndex = firstCell.ColumnIndex;
                lastRowIndex = selCells.Max(x => x.RowIndex);
                lastColumnIndex = selCells.Max(x => x.ColumnIndex);
            }

            // Example: with rows 2 to 7 selected and a 2-line clipboard, endRow is 7 and tiles
            // start at rows 2, 4 and 6; with only row 2 selected and 3 lines, endRow is 4.
            int endRow = Math.Max(lastRowIndex, firstRowIndex + gridData.Count - 1);   //避免ctrl+a全选后粘贴出错
            if (!extendRows)            //如果行不允许扩展
            {
                // Without extendRows, the range stops at the last existing row.
                endRow = Math.Min(endRow, dgv.RowCount - 1);      //结尾行 = MIN(结尾行,最大行数)
            }

            // The tile width comes from the first clipboard row only; longer later rows are cut at
            // the grid edge, not at the tile width.
            int endColumn = Math.Max(lastColumnIndex, firstColumnIndex + gridData[0].Length - 1);  //避免ctrl+a全选后粘贴出错
            // Columns are never added, so the range always stops at the last grid column.
            endColumn = Math.Min(endColumn, dgv.ColumnCount - 1);      //结尾列 = MIN(结尾列,最大列数)

            // Steps by the block size so the clipboard block is tiled across the range; the last
            // tile may run past endRow and is cut only at the grid edge.
            for (int k = firstRowIndex; k <= endRow; k += gridData.Count)
            {
                // Example: with columns 1 to 4 selected and a 2-column clipboard, tiles start at
                // columns 1 and 3.
                for (int j = firstColumnIndex; j <= endColumn; j += gridData[0].Length)
                {
                    SetDataToDataGridView(dgv, gridData, k, j, extendRows);
                }
            }
        }

        /// <summary>
        /// Writes one copy of the block with its top-left at (startRowIdx, startColIdx), one grid
        /// row for each clipboard line.
        /// </summary>
        private static void SetDataToDataGridView(DataGridView dgv, List<string[]> gridData, int startRowIdx, int startColIdx, bool extendRows = false)
        {
            foreach (string[] rowData in gridData)
            {
                if (startRowIdx == dgv.Rows.Count)  //粘贴到DGV的最后一行自动异常的，所以加入这段
                {
                    if (!extendRows)
                    {
                        break;
                    }
                    else
                    {
                        // A grid whose DataSource is a DataTable gets its new row through the
                        // table, since rows cannot be added to a data-bound grid's Rows
                        // collection; otherwise one empty grid row is added.
                        if (dgv.DataSource is not DataTable table)
                        {
                            dgv.Rows.Add(1);
                        }
                        else
                        {
                            DataRow dr = table.NewRow();
                            table.Rows.Add(dr);
                        }
                    }
                }

                int j = startColIdx;
                foreach (string itemData in rowData)
                {
                    // Fields beyond the last grid column are dropped for this line only.
                    if (j >= dgv.Columns.Count)
                    {
                        break;
                    }

                    // A value meant for a read-only column is dropped; the next value goes to the
                    // next column.
                    if (!dgv.Columns[j].ReadOnly)
                    {
                        dgv[j, startRowIdx].Value = itemData;
                    }
                    j++;
                }

                // The next clipboard line goes to the next grid row.
                startRowIdx++;
            }
        }

        /// <summary>
        /// 清除选定单元格数据
        /// </summary>
        /// <param name="dgv"></param>
        public static void ClearSelectedCellData(this DataGridView dgv)
        {
            foreach (DataGridViewCell cell in dgv.SelectedCells)
            {
                if (!cell.ReadOnly && cell.OwningColumn != null && !cell.OwningColumn.ReadOnly
                    && cell.OwningRow != null && !cell.OwningRow.ReadOnly)
                {
                    // The cell is cleared only if the cell, its column and its row are all
                    // editable; the value set is DBNull.Value, not null.
                    cell.Value = DBNull.Value;
                }
            }
        }

        /// <summary>
        /// 全选所有行
        /// </summary>
        public static void SelectAllRows(this DataGridView dgv)
        {
            foreach (DataGridViewRow r in dgv.Rows)
            {
                // Each row is added to the current selection; nothing is cleared first.
                r.Selected = true;
            }
        }

        /// <summary>
        /// 自动调整列宽
        /// </summary>
        /// <param name="dgv"></param>
        /// <param name="minWidth"></param>
        /// <param name="maxWidth"></param>
        public static void AutoResizeColumns(this DataGridView dgv, DataGridViewAutoSizeColumnsMode autoSizeColumnsMode, int minWidth = 60, int maxWidth = 250)
        {
            // An empty grid keeps its column widths.
            if (dgv.Rows.Count == 0)
            {
                return;
            }

            // Columns are auto-sized first and then clamped. Example with the defaults: a column
            // sized to 20 becomes 60, and one sized to 400 becomes 250.
            dgv.AutoResizeColumns(autoSizeColumnsMode);

            foreach (DataGridViewColumn c in dgv.Columns)
            {
                c.Width = Math.Max(c.Width, minWidth);   //最小宽为60
                c.Width = Math.Min(c.Width, maxWidth);   //最大宽为250
            }
        }

        /// <summary>
        /// 隐藏编辑控件默认错误显示
        /// </summary>
        public static void SetDataGridViewDataErrorHandler(this DataGridView dgv)
        {
            // Cancelling stops the grid's default error dialog. Each call adds one more handler.
            dgv.DataError += (s, e) => { e.Cancel = true; };
        }

        /// <summary>
        /// 设置冻结状态
        /// </summary>
        public static void SetFrozen(this DataGridView dgv, bool frozen)
        {
            // The column left of the current cell and the row above it are frozen; the grid also
            // freezes the columns to their left and the rows above. A current cell in column 0 or
            // row 0 freezes nothing in that direction.
            if (frozen)
            {
                DataGridViewCell? currentCell = dgv.CurrentCell;
                if (currentCell == null)
                {
                    return;
                }

                if (currentCell.ColumnIndex > 0)
                {
                    dgv.Columns[currentCell.ColumnIndex - 1].Frozen = true;
                }

                if (currentCell.RowIndex > 0)
                {
                    dgv.Rows[currentCell.RowIndex - 1].Frozen = true;
                }
            }
            else
            {
                // Only the first frozen column and the first frozen row found are set to unfrozen;
                // each loop stops there.
                foreach (DataGridViewColumn c in dgv.Columns)
                {
                    if (c.Frozen)
                    {
                        c.Frozen = false;
                        break;
                    }
                }

                foreach (DataGridViewRow r in dgv.Rows)
                {
                    if (r.Frozen)
                    {
                        r.Frozen = false;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 复制为图像
        /// </summary>
        public static void CopyAsImage(this DataGridView dgv)
        {
            // get image height
            int h = dgv.ColumnHeadersHeight + dgv.Rows.GetRowsHeight(DataGridViewElementStates.Visible);
            // The image is as large as the header and visible rows, at most the control height,
            // plus one pixel. Example: a 30-pixel header and 500 pixels of rows in a
            // 300-pixel-high grid give 301.
            h = Math.Min(h, dgv.Height) + 1;
            int w = dgv.Columns.GetColumnsWidth(DataGridViewElementStates.Visible) + (dgv.RowHeadersVisible ? dgv.RowHeadersWidth : 0);
            w = Math.Min(w, dgv.Width) + 1;

            // create bitmap
            var bitmap = new Bitmap(w, h);
            // DrawToBitmap draws the control from its top-left corner, so a grid larger than its
            // content area is captured only as far as it fits.
            dgv.DrawToBitmap(bitmap, new Rectangle(0, 0, w, h));
            Clipboard.SetImage(bitmap);
        }

        /// <summary>
        /// 常用
        /// </summary>
        public static void CommonInit(this DataGridView dgv, ContextMenuStrip cms)
        {
            // Rows size to their content, and users cannot add or delete rows through the grid.
            dgv.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            dgv.AllowUserToAddRows = false;
            dgv.AllowUserToDeleteRows = false;
            dgv.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            dgv.ContextMenuStrip = cms; //右键菜单

            if (cms != null)
            {
                // The click handler below detaches the menu before showing it, so it is attached
                // again each time it closes.
                cms.Closed += (s, e) => { dgv.ContextMenuStrip = cms; };
            }

            // On a right click, the cell, row header or column header under the mouse is selected
            // unless it is already selected, and then the menu is shown.
            dgv.CellMouseDown += (s, e) =>
            {
                if (e.Button == MouseButtons.Right)
                {
                    try
                    {
                        if (e.RowIndex > -1 && e.ColumnIndex > -1)  //行和列都正常
                        {
                            var cell = dgv[e.ColumnIndex, e.RowIndex];
                            // Returning here still runs the finally block, so the menu opens over
                            // the existing selection.
                            if (cell.Selected)    //本来被选中就退出来
                            {
                                return;
                            }

                            dgv.CurrentCell = cell;     //设置当前单元格为右键选中的单元格
                            cell.Selected = true;
                        }
                        else if (e.ColumnIndex == -1 && e.RowIndex > -1)   //选中了某行的表头
                        {
                            DataGridViewRow row = dgv.Rows[e.RowIndex];
                            if (row.Selected)
                            {
                                return;
                            }

                            // Selecting a whole row needs RowHeaderSelect; the row's first visible
                            // cell becomes the current cell.
                            dgv.CurrentCell = row.Cells.Cast<DataGridViewCell>().FirstOrDefault(x => x.Visible);
                            dgv.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
                            row.Selected = true;
                        }
                        else if (e.ColumnIndex > -1 && e.RowIndex == -1)    //选中了某列表头
                        {
                            DataGridViewColumn col = dgv.Columns[e.ColumnIndex];
                            // Whole columns can only be selected while no column sorts itself.
                            if (col.Selected || dgv.Columns.Cast<DataGridViewColumn>().Any(x => x.SortMode == DataGridViewColumnSortMode.Automatic))
                            {
                                return;
                            }

                            // The current cell becomes this column's cell in the first visible
                            // row, or null if no row is visible.
                            dgv.CurrentCell = dgv.Rows.Cast<DataGridViewRow>().FirstOrDefault(x => x.Visible)?.
                                Cells.Cast<DataGridViewCell>().FirstOrDefault(x => x.OwningColumn == col);
                            dgv.SelectionMode = DataGridViewSelectionMode.ColumnHeaderSelect;
                            col.Selected = true;
                        }
                    }
                    finally
                    {
                        //解决第一次右键选中的单元格位置不正确
                        if (cms != null && e.RowIndex > -1 && dgv.CurrentCell != null && !dgv.CurrentCell.IsInEditMode)
                        {
                            // Clearing ContextMenuStrip before Show keeps the control from opening
                            // the menu a second time. On column header clicks (RowIndex -1), this
                            // block is skipped and the attached menu opens the usual way.
                            dgv.ContextMenuStrip = null;
                            cms.Show(Control.MousePosition);
                        }
                    }
                }
            };
        }

        /// <summary>
        /// 显示行序号
        /// </summary>
        public static void ShowRowNumber(this DataGridView dgv)
        {
            // After rows are added, rows from the first added one to the end get 1-based numbers.
            // Removing rows does not renumber.
            dgv.RowsAdded += (s, e) =>
            {
                for (int i = e.RowIndex; i < dgv.Rows.Count; i++)
                {
                    dgv.Rows[i].HeaderCell.Value = (i + 1).ToString();
                }

                //适用行数超过十位时
                int newWidth = dgv.Rows.Count.ToString().Length * 16 + 30;
                // The width is the digit count of the row count times 16, plus 30. Example: 10
                // rows give 2*16+30 = 62. The width only grows.
                if (dgv.RowHeadersWidth < newWidth)
                {
                    dgv.RowHeadersWidth = newWidth;
                }
            };
        }
    }
}
