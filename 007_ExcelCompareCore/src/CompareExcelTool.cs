/*
 * Hosts a side-by-side comparison of two Excel workbooks: it validates the chosen files and
 * sheets, loads them into pairs of tables, and shows each pair as a left and right grid on
 * matching tab pages. Each grid pair is registered with the shared compareCom helper, which holds
 * the comparison state. The context-menu handlers find the left grid on the selected tab and ask
 * compareCom to re-compare, filter, refresh, export or text-diff it. A new comparison calls
 * compareCom.Reset and clears both tab controls before any grids are built, so grids from an
 * earlier run are not kept.
 */
using Fenratra.Core.Utils;

using ExcelCompareCore.Forms;
using ExcelCompareCore.Report;

using DranoNia.NpoiCommon;

using DranoNiaCommon.Utils;

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ExcelCompareCore
{
    public partial class CompareExcelTool : UserControl
    {
        private const string SoftwareName = "比较两个Excel表格数据的差异";

        /// <summary>
        /// Shared comparison state for every grid pair built by CreateSheet; it is emptied by Reset
        /// at the start of each comparison run.
        /// </summary>
        private CompareCommon compareCom = new();

        public CompareExcelTool()
        {
            InitializeComponent();
            lblTitle.Text = SoftwareName;
            cboCellFormula.SelectedIndex = 0;
            // The control is usable only when the CanUse delegate returns true; it is checked
            // once, at construction.
            this.Enabled = GlobalData.SoftwareInfo.CanUse.Invoke();
        }

        private IEnumerable<string> _keys;
        private bool _byKeyModeOnly;

        /// <summary>
        /// Switches to key-only matching by hiding the order and full-row menu items and showing
        /// the key-field item. The keys take effect at the next comparison, and only if the array
        /// is non-empty.
        /// </summary>
        public void SetKeyCompareMode(params string[] keys)
        {
            _byKeyModeOnly = true;
            _keys = keys;
            tsmiCompareByFullRowValue.Visible = false;
            tsmiCompareByOrder.Visible = false;
            tsmiSetKeyField.Visible = true;
        }

        public string LeftFilePath { get => txtCompLeftFile.Text; set => txtCompLeftFile.Text = value; }
        public string LeftFileSheet { get => txtCompLeftSheet.Text; set => txtCompLeftSheet.Text = value; }
        public string RightFilePath { get => txtCompRightFile.Text; set => txtCompRightFile.Text = value; }
        public string RightFileSheet { get => txtCompRightSheet.Text; set => txtCompRightSheet.Text = value; }

        /// <summary>
        /// Builds the comparer option from the four text boxes. CompareFormulaResult is true only
        /// when the second item of cboCellFormula is selected; the constructor selects index 0, so
        /// the default is false.
        /// </summary>
        private ExcelFileComparerOption GetCompareExcelOption()
        {
            var option = new ExcelFileComparerOption()
            {
                LeftFilePath = txtCompLeftFile.Text,
                LeftFileSheet = txtCompLeftSheet.Text,
                RightFilePath = txtCompRightFile.Text,
                RightFileSheet = txtCompRightSheet.Text,
                CompareFormulaResult = cboCellFormula.SelectedItem as string == "比较公式计算结果"
            };
            return option;
        }

        private async void btnCompare_Click(object sender, EventArgs e)
        {
            await CompareExcelAsync();
        }

        private async Task CompareExcelAsync()
        {
            var option = GetCompareExcelOption();
            // The error list is materialised once so that it can be both tested and joined; any
            // error stops the run before the existing tabs are cleared.
            var errors = option.Validate().ToList();
            if (errors.Any())
            {
                MessageBox.Show(String.Join("\n", errors), SoftwareName);
                return;
            }
            // Reset runs before the old tabs are dropped so that compareCom holds no entries for
            // grids that are about to disappear.
            compareCom.Reset();
            this.tabControlLeft.TabPages.Clear();
            this.tabControlRight.TabPages.Clear();

            List<DataPair<DataTable>> result;
            try
            {
                result = await ExcelFileCompareLogic.GetCompareDataAsync(option);
            }
            catch (Exception ex)
            {
                // A load failure shows only the exception message and leaves both tab controls
                // empty.
                MessageBox.Show(ex.Message, SoftwareName);
                return;
            }

            foreach (DataPair<DataTable> dataPair in result)
            {
                // A side of the pair may be null; the tab title then falls back to the placeholder
                // text in CreateSheet.
                var (dgvLeft, dgvRight) = CreateSheet(dataPair.Value1?.TableName, dataPair.Value2?.TableName);
                // Each grid keeps its source table in Tag, which is where compareCom can reach the
                // data.
                dgvLeft.Tag = dataPair.Value1;
                dgvRight.Tag = dataPair.Value2;

                // In key mode both grids are filled first, then the keys are attached to the left
                // grid and a key-based comparison is run from it. Otherwise only the left grid is
                // passed, and compareCom works out its partner.
                if (_byKeyModeOnly && _keys != null && _keys.Any())
                {
                    compareCom.ShowDataToGrid(dgvLeft);
                    compareCom.ShowDataToGrid(dgvRight);
                    compareCom.SetKeyColumns(dgvLeft, _keys.ToArray());
                    compareCom.CompareDataByKey(dgvLeft);
                    GlobalData.ShowStatusText("按主键列匹配比较。", false);
                }
                else
                {
                    compareCom.CompareDataByOrder(dgvLeft);
                    GlobalData.ShowStatusText("按数据顺序比较。", false);
                }
            }
        }

        /// <summary>
        /// Adds one tab page to each side for every table pair, so both tab controls always have
        /// the same page count and matching indexes. The export loop and the index-sync handlers
        /// rely on this.
        /// </summary>
        private (DataGridView, DataGridView) CreateSheet(string leftName, string rightName)
        {
            Func<TabControl, string, DataGridView> create = (TabControl tabControl, string name) =>
            {
                if (String.IsNullOrEmpty(name)) name = "<无>";
                var tabPage = new TabPage(name);
                tabControl.TabPages.Add(tabPage);
                var dgv = CreateDataGridView();
                tabPage.Controls.Add(dgv);
                return dgv;
            };
            var dgvLeft = create(tabControlLeft, leftName);
            var dgvRight = create(tabControlRight, rightName);
            // Links the two grids and attaches the shared context menu; later handlers use
            // GetPairDgv to reach the right grid from the left one.
            compareCom.InitPairDgv(dgvLeft, dgvRight, cmsForGrid);
            return (dgvLeft, dgvRight);
        }

        private DataGridView CreateDataGridView()
        {
            var dgv = new DataGridView();
            DataGridViewCom.InitCompareGrid(dgv);
            return dgv;
        }
        private void tabControlLeft_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Keeps both sides on the same sheet pair, because every handler reads the left
            // selection and assumes the right one matches.
            this.tabControlRight.SelectedIndex = this.tabControlLeft.SelectedIndex;
        }

        private void tabControlRight_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.tabControlLeft.SelectedIndex = this.tabControlRight.SelectedIndex;
        }
        private void btnSelectLeftFile_Click(object sender, EventArgs e)
        {
            var file = DialogUtils.ShowOpenFileDialog(this.FindForm(), "Excel files(*.xlsx)|*.xlsx",
                "请选择左侧文件", txtCompLeftFile.Text);
            if (!string.IsNullOrEmpty(file))
                txtCompLeftFile.Text = file;
        }
        private void btnSelectRightFile_Click(object sender, EventArgs e)
        {
            var file = DialogUtils.ShowOpenFileDialog(this.FindForm(), "Excel files(*.xlsx)|*.xlsx",
                "请选择右侧文件", txtCompRightFile.Text);
            if (!string.IsNullOrEmpty(file))
                txtCompRightFile.Text = file;
        }

        #region drag-drop
        private void file_DragEnter(object sender, DragEventArgs e)
        {
            // Any drag that does not carry files is refused, so DragDrop only runs for file lists.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.All;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// The first dropped file goes to the side that received the drop, and a second file fills
        /// the other side. Example: dropping [a.xlsx, b.xlsx] on the right tab control sets right =
        /// a.xlsx and left = b.xlsx. Any further files are ignored.
        /// </summary>
        private void file_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetData(DataFormats.FileDrop) is not string[] files)
                return;
            if (sender is TextBox textBox)
            {
                textBox.Text = files.First();
                if (files.Length > 1)
                {
                    if (textBox == txtCompLeftFile)
                        txtCompRightFile.Text = files[1];
                    else
                        txtCompLeftFile.Text = files[1];
                }
            }
            else if (sender is TabControl tabControl)
            {
                if (tabControl == tabControlLeft)
                {
                    txtCompLeftFile.Text = files.First();
                    if (files.Length > 1)
                        txtCompRightFile.Text = files[1];
                }
                else
                {
                    txtCompRightFile.Text = files.First();
                    if (files.Length > 1)
                        txtCompLeftFile.Text = files[1];
                }
            }
        }
        #endregion

        private void tsmiSameRows_Click(object sender, EventArgs e)
        {
            if (this.tabControlLeft.SelectedTab.Controls[0] is not DataGridView dgv)
                return;

            compareCom.ShowSameRows(dgv);
        }

        private void tsmiDiffRows_Click(object sender, EventArgs e)
        {
            if (this.tabControlLeft.SelectedTab.Controls[0] is not DataGridView dgv)
                return;

            compareCom.ShowDiffRows(dgv);
        }

        private void tsmiExportResult_Click(object sender, EventArgs e)
        {
            // If the save dialog is cancelled, an empty path comes back and nothing is exported.
            var excelPath = DialogUtils.ShowSaveFileDialog(this.FindForm(), "文件比较结果(*.xlsx)|*.xlsx", "保存文件比较结果。");
            if (string.IsNullOrEmpty(excelPath))
                return;
            var option = new ReportOption()
            {
                IsExcel = true,
                LeftFile = txtCompLeftFile.Text,
                RightFile = txtCompRightFile.Text,
                SaveToReportFilePath = excelPath
            };
            // Pages are paired by index, and each page's only control is the grid that CreateSheet
            // added, which is why the cast of Controls[0] holds.
            for (int i = 0; i < this.tabControlLeft.TabPages.Count; i++)
            {
                TabPage leftPage = this.tabControlLeft.TabPages[i];
                TabPage rightPage = this.tabControlRight.TabPages[i];
                option.Sheets.Add(new ReportSheet()
                {
                    LeftSheet = leftPage.Text,
                    LeftGrid = (DataGridView)leftPage.Controls[0],
                    RightSheet = rightPage.Text,
                    RightGrid = (DataGridView)rightPage.Controls[0]
                });
            }
            CompareResultReport.GenerateReport(option);
            MessageBox.Show("比较结果已导出。", this.FindForm().Text);
            // Success is reported only after GenerateReport returns; an exception from it is not
            // caught here.
            GlobalData.ShowStatusText("比较结果已保存。", false);
        }

        private void tsmiCompareByOrder_Click(object sender, EventArgs e)
        {
            if (this.tabControlLeft.SelectedTab?.Controls[0] is not DataGridView dgv)
                return;
            compareCom.CompareDataByOrder(dgv);
            GlobalData.ShowStatusText("按照数据原始顺序比较。", false);
        }

        private void tsmiCompareByFullRowValue_Click(object sender, EventArgs e)
        {
            if (this.tabControlLeft.SelectedTab?.Controls[0] is not DataGridView dgv)
                return;
            compareCom.CompareDataByFullRowData(dgv);
            GlobalData.ShowStatusText("按整行数据匹配比较。", false);
        }

        /// <summary>
        /// The flag is stored even when no tab exists, so grids refreshed later still honour it.
        /// Only the grid on the current tab is refreshed straight away.
        /// </summary>
        private void tsmiHideSameRows_CheckedChanged(object sender, EventArgs e)
        {
            compareCom.HideSameRow = tsmiHideSameRows.Checked;
            if (this.tabControlLeft.SelectedTab?.Controls[0] is not DataGridView dgv)
                return;
            compareCom.Refresh(dgv);
        }

        private void tsmiSetKeyField_Click(object sender, EventArgs e)
        {
            if (this.tabControlLeft.SelectedTab?.Controls[0] is not DataGridView dgv)
                return;
            // SetKeyColumns is called without keys here. A missing entry in DgvKeyColumns
            // afterwards means no key was set, and the user is asked to set one instead of a
            // comparison being run.
            compareCom.SetKeyColumns(dgv);
            if (compareCom.DgvKeyColumns.TryGetValue(dgv, out var list))
            {
                compareCom.CompareDataByKey(dgv);
                GlobalData.ShowStatusText("按照主键列匹配比较。" + String.Join(",", list), false);
            }
            else
            {
                MessageBox.Show("请先设置主键列。", this.FindForm().Text);
            }
        }
        private void tsmiTextDiff_Click(object sender, EventArgs e)
        {
            if (this.tabControlLeft.SelectedTab?.Controls[0] is not DataGridView dgv)
                return;
            var dgvPair = compareCom.GetPairDgv(dgv);
            var leftData = compareCom.GetDataFromGrid(dgv);
            var rightData = compareCom.GetDataFromGrid(dgvPair);
            // Cells are joined with tabs and rows with newlines. Example: rows [a,1] and [b,2]
            // become "a\t1", a newline, then "b\t2".
            var leftValue = string.Join(Environment.NewLine, leftData.Select(x => string.Join("\t", x)));
            var rightValue = string.Join(Environment.NewLine, rightData.Select(x => string.Join("\t", x)));

            // Each title is the file path followed by '#' and the sheet's tab text.
            var frm = new TextCompareViewForm(txtCompLeftFile.Text + '#' + this.tabControlLeft.SelectedTab.Text, leftValue,
                txtCompRightFile.Text + '#' + this.tabControlRight.SelectedTab.Text, rightValue);
            frm.Icon = this.FindForm()?.Icon;
            frm.ShowDialog(this);
        }

        /// <summary>
        /// Works like the plain text diff, but hands the row data to the form unjoined, so the form
        /// receives it row by row.
        /// </summary>
        private void tsmiTextDiffByRow_Click(object sender, EventArgs e)
        {
            if (this.tabControlLeft.SelectedTab?.Controls[0] is not DataGridView dgv)
                return;
            var dgvPair = compareCom.GetPairDgv(dgv);
            var leftData = compareCom.GetDataFromGrid(dgv);
            var rightData = compareCom.GetDataFromGrid(dgvPair);

            var frm = new TextCompareView2Form(txtCompLeftFile.Text + '#' + this.tabControlLeft.SelectedTab.Text, leftData,
                txtCompRightFile.Text + '#' + this.tabControlRight.SelectedTab.Text, rightData);
            frm.Icon = this.FindForm()?.Icon;
            frm.ShowDialog(this);
        }
    }
}
