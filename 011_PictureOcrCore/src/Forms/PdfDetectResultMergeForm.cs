/*
 * Collects .xlsx files into a grid and merges the rows read from them into one workbook, joining
 * rows that share a 文件名 value. Every way of adding files (file dialog, folder dialog, a text list
 * file, clipboard text and drag-and-drop) ends in AddFiles, which keeps only existing files that
 * pass IsNewExcelFile and walks folders recursively. The hidden full-path column is what the
 * context-menu actions and the merge read. The merge button asks for an output path, folds every
 * listed file into one table and exports it.
 */
using AntdUI;
using Fenratra.Core.Utils;
using ClosedXmlCommon;
using DranoNiaCommon.Extensions;
using DranoNiaCommon.Utils;
using System.Data;

namespace PictureOcrCore.Forms;

/// <summary>
/// PDF多页分别识别结果合并窗体
/// </summary>
public partial class PdfDetectResultMergeForm : Form
{
    public PdfDetectResultMergeForm()
    {
        InitializeComponent();
        dgvFileList.SetDoubleBuffered(true);
    }

    private void tsmiSelectFiles_Click(object sender, EventArgs e)
    {
        var files = DialogUtils.ShowOpenFilesDialog(FindForm(), "Excel文档|*.xlsx");
        if (files == null)
        {
            return;
        }
        foreach (var file in files)
        {
            AddFiles(file);
        }
    }

    private void tsmiSelectFolder_Click(object sender, EventArgs e)
    {
        var folder = DialogUtils.ShowFolderBrowserDialog(FindForm());

        // Directory.Exists is false for a null or empty path, so a cancelled dialog adds nothing.
        if (Directory.Exists(folder))
        {
            this.AddFiles(folder);
        }
    }

    private void tsbRemoveSelectedFiles_Click(object sender, EventArgs e)
    {
        foreach (DataGridViewRow row in this.dgvFileList.SelectedRows)
        {
            // Each removal raises RowsRemoved, so the row numbers are rebuilt after every row.
            this.dgvFileList.Rows.Remove(row);
        }
    }

    private void tsbClearAllFiles_Click(object sender, EventArgs e)
    {
        dgvFileList.Rows.Clear();
    }

    /// <summary>
    /// Takes a mix of file and folder paths. A path that is neither is ignored, and nothing is
    /// checked against paths already listed, so one file can fill two rows.
    /// </summary>
    private void AddFiles(params string[] files)
    {
        Action<string> addFile = (file) =>
        {
            // Folder contents go through this same filter, so only files passing IsNewExcelFile
            // are listed.
            if (file.IsNewExcelFile() && File.Exists(file))
            {
                var fi = new FileInfo(file);
                // Rows.Add(1) returns the index of the new row, which is used to fetch it.
                var row = dgvFileList.Rows[dgvFileList.Rows.Add(1)];
                row.Cells[colFileName.Name].Value = fi.Name;
                row.Cells[colFullPath.Name].Value = fi.FullName;
                // Times are stored as text; the fixed yyyy-MM-dd HH:mm:ss layout keeps text order
                // equal to time order.
                row.Cells[colModifyDateTime.Name].Value = fi.LastWriteTime.ToString("yyyy-MM-dd HH:mm:ss");
                row.Cells[colCreateDateTime.Name].Value = fi.CreationTime.ToString("yyyy-MM-dd HH:mm:ss");
                row.Cells[colFileSize.Name].Value = FileUtils.GetFileDisplaySize(file, 1);
            }
        };
        foreach (var file in files)
        {
            if (File.Exists(file))
            {
                addFile(file);
            }
            else if (Directory.Exists(file))
            {
                foreach (var f in Directory.EnumerateFiles(file, "*", SearchOption.AllDirectories))
                {
                    addFile(f);
                }
            }
        }
    }

    private void dgvFileList_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
    {
        ShowRowNumber();
    }

    private void dgvFileList_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
    {
        ShowRowNumber();
    }

    private void ShowRowNumber()
    {
        foreach (DataGridViewRow row in dgvFileList.Rows)
        {
            // Numbering is one-based: the row at index 0 shows "1".
            row.HeaderCell.Value = (row.Index + 1).ToString();
        }
    }

    private void tsmiOpenFileList_Click(object sender, EventArgs e)
    {
        var file = DialogUtils.ShowOpenFileDialog(FindForm(), "清单文件(*.txt)|*.txt");
        if (File.Exists(file))
        {
            var txt = File.ReadAllText(file);
            AddFilesFromFileList(txt);
        }
    }

    private void tsmiPasteFileList_Click(object sender, EventArgs e)
    {
        var txt = Clipboard.GetText();
        AddFilesFromFileList(txt);
    }

    //添加来自文件清单中的文件
    private void AddFilesFromFileList(string txt)
    {
        // Each line is cut at its first comma or tab, so "C:\a.xlsx,3\r\n" yields "C:\a.xlsx".
        // Empty lines are dropped, and whitespace-only lines fail the existence checks later.
        var files = txt.Replace("\r", "").Split("\n", StringSplitOptions.RemoveEmptyEntries).Select(x => x.Split(',', '\t')[0]).ToArray();
        AddFiles(files);
    }

    private void dgvFileList_DragEnter(object sender, DragEventArgs e)
    {
        // Only file drops get the link effect; anything else is refused.
        if (e.Data?.GetDataPresent(DataFormats.FileDrop) ?? false)
        {
            e.Effect = DragDropEffects.Link;
        }
        else
        {
            e.Effect = DragDropEffects.None;
        }
    }

    private void dgvFileList_DragDrop(object sender, DragEventArgs e)
    {
        if (e.Data?.GetData(DataFormats.FileDrop) is string[] paths)
        {
            AddFiles(paths);
        }
    }

    private string GetFirstSelectedFilePath()
    {
        if (dgvFileList.SelectedCells.Count == 0)
        {
            return string.Empty;
        }
        // Uses the row of the first selected cell, whichever column that cell is in.
        var file = (string)dgvFileList.SelectedCells[0].OwningRow.Cells[colFullPath.Name].Value;
        return file;
    }

    private void tsmiOpenFile_Click(object sender, EventArgs e)
    {
        var file = GetFirstSelectedFilePath();
        // The empty string returned for no selection fails File.Exists, so nothing opens.
        if (File.Exists(file))
        {
            ProcessUtils.OpenUrl(file);
        }
    }

    private void tsmiOpenFileFolder_Click(object sender, EventArgs e)
    {
        var file = GetFirstSelectedFilePath();
        if (File.Exists(file))
        {
            ProcessUtils.OpenFileInExplorer(file);
        }
    }

    private void tsmiCopyFileName_Click(object sender, EventArgs e)
    {
        dgvFileList.CopySelectedCellsValue(false);
    }

    private void tsmiCopyFile_Click(object sender, EventArgs e)
    {
        HashSet<string> files = new();
        // Only selected cells in the file-name column count; each maps to the full path in the
        // same row, in row order, and the set drops repeats.
        foreach (DataGridViewCell cell in from DataGridViewCell x in dgvFileList.SelectedCells
                                          where x.OwningColumn.Name == this.colFileName.Name
                                          select x.OwningRow.Cells[this.colFullPath.Name] into x
                                          orderby x.RowIndex
                                          select x)
        {
            files.Add((string)cell.Value);
        }
        if (files.Count == 0)
        {
            return;
        }
        StcFileSystemUtils.CopyToClipboard(files);
    }

    private void btnExec_Click(object sender, EventArgs e)
    {
        // The default name carries a timestamp; an empty result means the dialog was cancelled.
        string? file = DialogUtils.ShowSaveFileDialog(FindForm(), "Excel files|*.xlsx", "保存合并结果文件", $"合并结果_{DateTime.Now:yyyy-MM-dd.HH.mm.ss}.xlsx");
        if (string.IsNullOrEmpty(file))
        {
            return;
        }

        // Starts with no columns. Its columns become the union of all files' column names, in
        // first-seen order, each of DataColumn's default string type.
        DataTable excelAllDt = new DataTable();

        foreach (DataGridViewRow row in this.dgvFileList.Rows)
        {
            var sheetFile = (string)row.Cells[colFullPath.Name].Value;
            // Listed files that no longer exist are skipped without notice.
            if (File.Exists(sheetFile))
            {
                var dt = ClosedXmlUtils.ReadAllCellData(sheetFile, 1);
                ClosedXmlUtils.SetFirstRowForColumnName(dt);
                foreach (DataColumn c in dt.Columns)
                {
                    if (!excelAllDt.Columns.Contains(c.ColumnName))
                    {
                        excelAllDt.Columns.Add(c.ColumnName);
                    }
                }
                foreach (DataRow dr in dt.Rows)
                {
                    // Stays null until the 文件名 cell finds or creates the target row.
                    DataRow? allSheetRow = null;
                    // Other columns are written into the row picked here, so the 文件名 column is
                    // taken first; a sheet without it has nothing to join on.
                    foreach (DataColumn c in dt.Columns.Cast<DataColumn>().OrderBy(x => x.ColumnName != "文件名"))
                    {
                        if (c.ColumnName == "文件名")
                        {
                            var value1 = dr[c.ColumnName]?.ToString();
                            if (string.IsNullOrEmpty(value1))
                            {
                                // A blank 文件名 ends this row's loop, so the row contributes
                                // nothing.
                                break;
                            }
                            // Single quotes are doubled for the filter syntax: O'Neil becomes
                            // 文件名='O''Neil'.
                            var drs = excelAllDt.Select($"文件名='{value1.Replace("'", "''")}'");
                            if (drs.Length == 0)
                            {
                                // A new key gets a new row; otherwise the first existing match is
                                // reused.
                                allSheetRow = excelAllDt.NewRow();
                                allSheetRow["文件名"] = value1;
                                excelAllDt.Rows.Add(allSheetRow);
                            }
                            else
                            {
                                allSheetRow = drs[0];
                            }
                        }
                        else if (allSheetRow != null)
                        {
                            // Rows with one 文件名 merge across files. If file A has 金额 and file B
                            // has 日期 for a.pdf, the result has one a.pdf row with both. For a
                            // column both files share, the later file's value replaces the earlier
                            // one.
                            allSheetRow[c.ColumnName] = dr[c];
                        }
                    }
                }
            }
        }

        // Export runs even when no rows were merged.
        ClosedXmlUtils.ExportDataTableToExcel(file, excelAllDt, null);

        AntdUI.Modal.open(this.FindForm(), "合并结束", "合并结束。");
    }
}
