/*
 * Loads pairs of current and new file names from an Excel workbook into a grid, then renames each
 * listed file on disk. Definition files come in through the open-file button or by dropping files
 * onto the grid, and both paths go through ReadDefFile, which appends rows and enables the rename
 * button when the grid holds any. The rename handler walks the grid rows in order and resolves
 * relative names against the directory box. It writes a status with a red or green background into
 * each row, then reports the failure count.
 */
using ClosedXML.Excel;
using DranoNiaCommon.Forms;
using DranoNiaCommon.Utils;

namespace BatchFileRenameCore
{
    public partial class FileRenameByExcelPage : UserControl
    {
        /// <summary>
        /// Caption used by every message box on this page.
        /// </summary>
        private const string SoftwareName = "按照定义对文件批量改名";
        public FileRenameByExcelPage()
        {
            InitializeComponent();
            // Renaming stays disabled until a definition file has put rows into the grid.
            btnRename.Enabled = false;
            lblDefFileTips.Text = "Excel文件的第一个工作表中必须要有两列，第一列(A列)为【原文件名】，第二列(B列)为【新文件名】，从第二行开始为文件名数据。";
        }

        private void btnAddFile_Click(object sender, EventArgs e)
        {
            string excelFile = DialogUtils.ShowOpenFileDialog(FindForm(), "Excel文件(*.xlsx;*.xlsm)|*.xlsx;*.xlsm", "选择Excel文件");
            // An empty, null or nonexistent path ends the handler without touching the grid.
            if (!File.Exists(excelFile))
            {
                return;
            }
            ReadDefFile(excelFile);
        }

        private void btnRename_Click(object sender, EventArgs e)
        {
            // When CanUse returns false, the about form is shown and nothing is renamed.
            if (!GlobalData.SoftwareInfo.CanUse())
            {
                AboutForm.ShowForm(FindForm());
                return;
            }
            if (dgvFileList.RowCount == 0)
            {
                return;
            }
            if (!GlobalData.SoftwareInfo.CanUse())
            {
                AboutForm.ShowForm(FindForm());
                return;
            }
            string message = "是否确定要对所有文件改名？\r\n    1.只修改文件名称，不改变文件内容。\r\n    2.对原文件进行改名，如果需要保留原名称文件，请自行备份。";
            if (MessageBox.Show(this, message, SoftwareName, MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                int errorCount = 0;
                // Read once for all rows; if it is empty, relative names are resolved against the
                // process's current directory by File.Exists and File.Move.
                string strFileDir = txtFileDir.Text.Trim();
                foreach (DataGridViewRow dr in dgvFileList.Rows)
                {
                    string originFileName = (string)dr.Cells[colFileNameNow.Name].Value;
                    string newFileName = (string)dr.Cells[colFileNameNew.Name].Value;
                    DataGridViewCell drCell = dr.Cells[colRenameResult.Name];
                    try
                    {
                        // Rooted names are used as given; for example, "a.txt" with directory
                        // "D:\docs" becomes "D:\docs\a.txt".
                        if (!Path.IsPathRooted(originFileName) && !string.IsNullOrEmpty(strFileDir))
                        {
                            originFileName = Path.Combine(strFileDir, originFileName);
                        }
                        if (!File.Exists(originFileName))
                        {
                            string msg = $"原文件不存在。";
                            errorCount++;
                            drCell.Value = msg;
                            drCell.Style.BackColor = Color.Red;
                            continue;
                        }
                        // The new name is placed in the source file's folder, so "b.txt" becomes
                        // "D:\docs\b.txt"; a rooted new name is returned unchanged by
                        // Path.Combine.
                        newFileName = Path.Combine(Path.GetDirectoryName(originFileName), newFileName);
                        // Existing targets are skipped rather than overwritten; File.Move without
                        // the overwrite flag would throw anyway, but this gives a clearer per-row
                        // message. A name that differs only in letter case is the file itself.
                        if (File.Exists(newFileName) && !string.Equals(originFileName, newFileName, StringComparison.OrdinalIgnoreCase))
                        {
                            string msg = $"新文件名已经存在，不能覆盖。";
                            errorCount++;
                            drCell.Value = msg;
                            drCell.Style.BackColor = Color.Red;
                            continue;
                        }
                        File.Move(originFileName, newFileName);
                        drCell.Value = "改名成功";
                        drCell.Style.BackColor = Color.Green;
                    }
                    catch (Exception ex)
                    {
                        // A failing row is counted and marked, and the loop goes on, so one bad
                        // row does not stop the batch.
                        errorCount++;
                        string msg = $"改名失败\r\n 错误：{ex.Message}";
                        drCell.Value = msg;
                        drCell.Style.BackColor = Color.Red;
                    }
                }
                // The count covers missing sources, existing targets and exceptions together.
                MessageBox.Show(this, $"文件已经全部改名结束。\r\n失败数量：{errorCount}", SoftwareName);
            }
        }

        private void dgvFileList_DragEnter(object sender, DragEventArgs e)
        {
            // Only file drops get the Copy effect; anything else gets None, so DragDrop is raised
            // only for file drops.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        private void dgvFileList_DragDrop(object sender, DragEventArgs e)
        {
            string[]? files = e.Data?.GetData(DataFormats.FileDrop) as string[];
            if (files == null)
            {
                return;
            }
            foreach (string file in files)
            {
                // File.Exists is false for folders, so dropped directories are skipped; non-Excel
                // files reach ReadDefFile and get its format message.
                if (File.Exists(file))
                {
                    ReadDefFile(file);
                }
            }
            btnRename.Enabled = true;
        }

        private void ReadDefFile(string defFile)
        {
            // Lowercasing makes ".XLSX" and ".Xlsm" pass the check too.
            string defFileExt = Path.GetExtension(defFile).ToLowerInvariant();
            if (defFileExt != ".xlsx" && defFileExt != ".xlsm")
            {
                MessageBox.Show(this, "文件格式不正确，请选择Excel文件", SoftwareName);
                return;
            }
            if (!File.Exists(defFile))
            {
                return;
            }
            // FileShare.ReadWrite allows the workbook to be read while another process has it open
            // for writing.
            using (FileStream fs = new FileStream(defFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                using (var workbook = new XLWorkbook(fs))
                {
                    // 获取第一个可见的worksheet
                    // Only the first visible sheet is read; First throws if every sheet is hidden.
                    // Skip(1) drops the header, and RowsUsed skips blank rows, so sheet row
                    // numbers and grid rows need not line up.
                    foreach (var row in workbook.Worksheets.Where(x => x.Visibility == XLWorksheetVisibility.Visible).First().RowsUsed().Skip(1))
                    {
                        // Rows with an empty column A are skipped, while column B is taken as is,
                        // even when empty.
                        var fileNameNow = row.Cell(1).GetString();
                        if (!string.IsNullOrEmpty(fileNameNow))
                        {
                            // Rows are appended, so loading a second definition file adds to the
                            // rows already in the grid instead of replacing them.
                            var dgvRow = dgvFileList.Rows[dgvFileList.Rows.Add()];
                            dgvRow.Cells[colFileNameNow.Name].Value = fileNameNow;
                            dgvRow.Cells[colFileNameNew.Name].Value = row.Cell(2).GetString();
                        }
                    }
                    // Enabled from the whole grid's row count, including rows from earlier loads.
                    btnRename.Enabled = dgvFileList.RowCount > 0;
                }
            }
        }

        private void btnWordDir_Click(object sender, EventArgs e)
        {
            string dir = DialogUtils.ShowFolderBrowserDialog(FindForm(), "选择文件所在目录", "", true);
            // A path that does not name an existing folder leaves the box text unchanged.
            if (System.IO.Directory.Exists(dir))
            {
                txtFileDir.Text = dir;
            }
        }
    }
}
