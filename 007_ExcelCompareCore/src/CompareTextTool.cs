/*
 * Loads two delimited text sources (a chosen or dropped file, or pasted clipboard text) into a
 * left and a right grid and compares them through one shared CompareCommon instance. Changing a
 * path, an encoding, the delimiter, the quote option or pressing Refresh all reach
 * CompareConditionChanged, which reloads one or both sides through ReloadFile and ReadDataToGrid.
 * ReadDataToGrid parses with CsvUtils, keeps the table in the grid's Tag and re-runs the
 * order-based comparison. Both grids share one context menu, so menu actions first find their
 * target through _currentDgv, which is set when the menu opens or a grid is clicked. The
 * comparison modes, row filters, text-diff dialogs and report export all hand dgvLeft to
 * compareCom, which was paired with both grids in the Load handler.
 */
using Fenratra.Core.Utils;
using ExcelCompareCore.Forms;
using ExcelCompareCore.Report;

using DranoNiaCommon.Utils;

using System.ComponentModel;
using System.Text;

namespace ExcelCompareCore
{
    public class CompareTextTool : UserControl
    {
        /// <summary>
        /// Title shown in the header label; the designer code sets it too.
        /// </summary>
        private const string SoftwareName = "比较两个文本表格数据的差异";
        /// <summary>
        /// Grid that Paste and Refresh act on; it stays null until a grid is clicked or the shared
        /// context menu opens over one, and both handlers do nothing while it is null.
        /// </summary>
        private DataGridView _currentDgv;
        /// <summary>
        /// Holds comparison state shared by both grids, such as the key columns kept per grid and
        /// the HideSameRow flag.
        /// </summary>
        private readonly CompareCommon compareCom = new();

        private IContainer components;
        private Panel panelHeader;
        private Label lblTitle;
        private ComboBox cboEncLeft;
        private Panel panel6;
        private Label label4;
        private TextBox txtSplitString;
        private CheckBox chkCanNewLineInQuotes;
        private ComboBox cboEncRight;
        private SplitContainer splitContainer1;
        private Panel panel3;
        private TextBox txtCompLeftFile;
        private Button btnSelectLeftFile;
        private Panel panel4;
        private TextBox txtCompRightFile;
        private Button btnSelectRightFile;
        private DataGridView dgvLeft;
        private DataGridView dgvRight;
        private Label label1;
        private ContextMenuStrip cmsForDgv;
        private ToolStripMenuItem tsmiPaste;
        private ComboBox cboSplitString;
        private Button btnRefresh;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem tsmiRefresh;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem tsmiSameRows;
        private ToolStripMenuItem tsmiDiffRows;
        private ToolStripMenuItem tsmiHideSameRow;
        private ToolStripMenuItem tsmiCompareByOrder;
        private ToolStripMenuItem tsmiCompareByFullRowValue;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem tsmiSetAsPK;
        private ToolStripMenuItem tsmiTextCompare;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem tsmiExportResult;
        private ToolStripMenuItem tsmiTextDiffByRow;

        #region CONSTRUCTORS

        public CompareTextTool()
        {
            this.InitializeComponent();

            lblTitle.Text = SoftwareName;
            // When CanUse returns false, the whole control and every child in it is disabled.
            Enabled = GlobalData.SoftwareInfo.CanUse();
        }

        #endregion

        #region EVENT

        /// <summary>   窗体加载   </summary>
        private void CompareTextTool_Load(object sender, EventArgs e)
        {
            // Pairing runs before the combo boxes are bound, because binding and setting
            // SelectedIndex raise SelectedIndexChanged, which is wired to CompareConditionChanged
            // and so reloads and compares.
            compareCom.InitPairDgv(dgvLeft, dgvRight, cmsForDgv);

            cboEncLeft.DisplayMember = "Key";
            cboEncLeft.ValueMember = "Value";
            cboEncLeft.DataSource = ComConst.TextFileEncodings.ToList();
            // Defaults each side to the second entry of ComConst.TextFileEncodings; with no path
            // entered yet, the reload this triggers stops at the File.Exists check.
            cboEncLeft.SelectedIndex = 1;

            cboEncRight.DisplayMember = "Key";
            cboEncRight.ValueMember = "Value";
            cboEncRight.DataSource = ComConst.TextFileEncodings.ToList();
            cboEncRight.SelectedIndex = 1;

            cboSplitString.DisplayMember = "Key";
            cboSplitString.ValueMember = "Value";
            cboSplitString.DataSource = SplitStrings.All;
            // Index 0 is the Auto entry, so delimiters are detected by default.
            cboSplitString.SelectedIndex = 0;
        }

        /// <summary>   打开第一侧文件(左侧)  </summary>
        private void btnSelectLeftFile_Click(object sender, EventArgs e)
        {
            // The dialog starts from the current path; when it is cancelled the path is kept, and
            // when a file is chosen the TextChanged handler reloads the left side.
            var selectedFile = DialogUtils.ShowOpenFileDialog(FindForm(),
                "text files(*.txt)|*.txt|csv files(*.csv)|*.csv|tsv files(*.tsv)|*.tsv|all files(*.*)|*.*",
                "请选择左侧文件",
                txtCompLeftFile.Text);
            if (!string.IsNullOrEmpty(selectedFile))
            {
                txtCompLeftFile.Text = selectedFile;
            }
        }

        /// <summary>   打开第二侧文件(右侧)  </summary>
        private void btnSelectRightFile_Click(object sender, EventArgs e)
        {
            var selectedFile = DialogUtils.ShowOpenFileDialog(FindForm(),
                "text files(*.txt)|*.txt|csv files(*.csv)|*.csv|tsv files(*.tsv)|*.tsv|all files(*.*)|*.*",
                "请选择右侧文件",
                txtCompRightFile.Text);
            if (!string.IsNullOrEmpty(selectedFile))
            {
                txtCompRightFile.Text = selectedFile;
            }
        }

        /// <summary>   文件拖放至文本框    </summary>
        private void file_DragEnter(object sender, DragEventArgs e)
        {
            //获取拖拽数据的数据类型
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.All;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>   文件拖放至文本框    </summary>
        private void file_DragDrop(object sender, DragEventArgs e)
        {
            // Only the first of several dropped files is used; file_DragEnter accepts only
            // FileDrop data, so the array cast holds for drops it allowed.
            string? fn = ((Array)e.Data.GetData(DataFormats.FileDrop, false)).GetValue(0).ToString();
            if (sender is TextBoxBase txt)
            {
                txt.Text = fn;
            }
            else if (sender is DataGridView dgv)
            {
                // A drop on a grid is routed to the path box of the same side, whose TextChanged
                // event then reloads that side.
                if(dgv == dgvLeft)
                {
                    txtCompLeftFile.Text = fn;
                }
                else
                {
                    txtCompRightFile.Text = fn;
                }
            }
        }

        /// <summary>   粘贴   </summary>
        private void tsmiPaste_Click(object sender, EventArgs e)
        {
            DataGridView? dgv = _currentDgv;
            if (dgv == null)
            {
                return;
            }

            // The grid is emptied first, so a paste replaces rather than extends what the grid
            // showed.
            dgv.Rows.Clear();
            dgv.Columns.Clear();

            // Clipboard text is re-encoded as UTF-8 and wrapped in a stream, so it goes through
            // the same CSV reader as files; in Auto mode the delimiter is judged on the raw text.
            var txt = Clipboard.GetText();
            using (MemoryStream ms = new MemoryStream(Encoding.UTF8.GetBytes(txt)))
            {
                ReadDataToGrid(dgv, ms, GetDelimiters(txt), this.chkCanNewLineInQuotes.Checked, Encoding.UTF8);
            }
        }

        /// <summary>   读取文本内容并写dgv    </summary>
        private void ReadDataToGrid(DataGridView dgv, Stream dataStream, string delimiters, bool hasFieldsEnclosedInQuotes, Encoding defaultEncoding)
        {
            // Splits the stream into records on the given delimiters; hasFieldsEnclosedInQuotes
            // comes from the quote checkbox.
            var lstData = CsvUtils.ReadCsvFile(dataStream, delimiters, hasFieldsEnclosedInQuotes, defaultEncoding);
            if (lstData.Any())
            {
                var table = lstData.ConvertToDataTable();
                // The parsed table is kept in the grid's Tag rather than bound as DataSource.
                dgv.Tag = table;
            }

            // compareCom already knows both grids, so it is given dgvLeft whichever side was
            // loaded.
            compareCom.CompareDataByOrder(dgvLeft);
        }

        /// <summary>   准备展示菜单   </summary>
        private void cmsForDgv_Opening(object sender, CancelEventArgs e)
        {
            // Remembers which of the two grids sharing this menu it was opened over.
            _currentDgv = (sender as ContextMenuStrip).SourceControl as DataGridView;
        }

        /// <summary>   点击dgv时记入_currentDgv  </summary>
        private void dgv_Click(object sender, EventArgs e)
        {
            _currentDgv = sender as DataGridView;
        }

        #endregion

        #region PRIVATE METHODS

        private string GetDelimiters(FileInfo file, Encoding enc)
        {
            if(cboSplitString.SelectedValue as string == SplitStrings.Auto)
            {
                // In Auto mode the whole file is read once here only to count delimiters, then
                // read again as a stream by ReadDataToGrid. Both reads use the encoding chosen for
                // that side, and both let another program keep the file open for writing.
                using var reader = new StreamReader(new FileStream(file.FullName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite), enc);
                return GetDelimiters(reader.ReadToEnd());
            }

            // Outside Auto mode the file content is not needed, because GetDelimiters(string)
            // reads the text only in Auto mode.
            return GetDelimiters(string.Empty);
        }

        /// <summary>
        /// Turns the delimiter combo selection into the delimiter string passed to the CSV reader.
        /// </summary>
        private string GetDelimiters(string text) 
        {
            string? splitChar = cboSplitString.SelectedValue as string;
            if (splitChar == SplitStrings.Auto)
            {
                return JudgeDelimiters(text);
            }
            else if (splitChar == SplitStrings.Comma)
            {
                return SplitStrings.Comma;
            }
            else if (splitChar == SplitStrings.Tab)
            {
                return "\t";
            }
            else
            {
                // Covers Others and a null selection; the custom text box starts as ";" in the
                // designer code.
                return txtSplitString.Text;
            }
        }

        /// <summary>
        /// Picks comma or tab by count: for "a,b\tc,d" commas are 2 and tabs 1, so "," is returned;
        /// ties, including text with neither character, also give ",".
        /// </summary>
        private string JudgeDelimiters(string text)
        {
            var commaCount = text.Count(x => x == ',');
            var tabCount = text.Count(x => x == '\t');
            if (commaCount >= tabCount)
            {
                return ",";
            }
            return "\t";
        }

        /// <summary>   比较条件改变（重新加载文件数据->比较）    </summary>
        private void CompareConditionChanged(object sender, EventArgs e)
        {
            // The sender decides which side reloads; a grid as sender comes from
            // tsmiRefresh_Click.
            if(sender == txtCompLeftFile || sender == cboEncLeft || sender == dgvLeft)
            {
                Encoding enc = cboEncLeft.SelectedValue as Encoding;
                ReloadFile(txtCompLeftFile, dgvLeft, enc);
            }
            else if(sender == txtCompRightFile || sender == cboEncRight || sender == dgvRight)
            {
                Encoding enc = cboEncRight.SelectedValue as Encoding;
                ReloadFile(txtCompRightFile, dgvRight, enc);
            }
            else
            {
                // Reached from the delimiter combo, the delimiter text, the quote checkbox and the
                // Refresh button, since these settings apply to both sides, so both grids are
                // cleared and reloaded.
                dgvLeft.DataSource = null;
                dgvRight.DataSource = null;

                Encoding enc = cboEncLeft.SelectedValue as Encoding;
                ReloadFile(txtCompLeftFile, dgvLeft, enc);
                enc = cboEncRight.SelectedValue as Encoding;
                ReloadFile(txtCompRightFile, dgvRight, enc);
            }

            // Runs after every reload, whichever branch was taken.
            compareCom.SetKeyColumnStyle();
        }

        /// <summary>   重新加载本测文件   </summary>
        private void ReloadFile(TextBox txt, DataGridView dgv, Encoding enc)
        {
            string? compFile = txt.Text;
            // An empty or missing path returns silently and leaves the grid as it was, for example
            // with pasted data.
            if (!File.Exists(compFile))
            {
                return;
            }

            // FileShare.ReadWrite lets the file be read while another program holds it open for
            // writing.
            using (FileStream fs = new FileStream(compFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                try
                {
                    // In Auto mode GetDelimiters opens and reads the file a second time while fs
                    // is still open.
                    ReadDataToGrid(dgv, fs, GetDelimiters(new FileInfo(compFile), enc), this.chkCanNewLineInQuotes.Checked, enc);
                }
                catch (Exception ex)
                {
                    // The try covers both parsing and the comparison inside ReadDataToGrid; only
                    // the path is shown to the user, and the exception text goes to the console.
                    MessageBox.Show("文件读取失败！" + compFile, FindForm()!.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Console.WriteLine(ex.Message);
                    return;
                }
            }
        }

        #endregion

        #region MENU

        /// <summary>   刷新当前dgv展示的数据    </summary>
        private void tsmiRefresh_Click(object sender, EventArgs e)
        {
            var dgv = _currentDgv;
            if (dgv == null)
            {
                return;
            }

            // Passing the grid as sender makes CompareConditionChanged reload only that side.
            CompareConditionChanged(dgv, new EventArgs());
        }

        /// <summary>   分隔字符改变    </summary>
        private void cboSplitString_SelectedIndexChanged(object sender, EventArgs e)
        {
            string splitChar = cboSplitString.SelectedValue as string;
            // The custom delimiter box is editable only when Others is selected.
            txtSplitString.Enabled = splitChar== SplitStrings.Others;

            // The sender is the delimiter combo, so both sides reload.
            CompareConditionChanged(sender, e);
        }

        /// <summary>   显示相同行    </summary>
        private void tsmiSameRows_Click(object sender, EventArgs e)
        {
            compareCom.ShowSameRows(dgvLeft);
        }

        /// <summary>   显示不同行    </summary>
        private void tsmiDiffRows_Click(object sender, EventArgs e)
        {
            compareCom.ShowDiffRows(dgvLeft);
        }

        /// <summary>   隐藏相同行   </summary>
        private void tsmiHideSameRow_CheckedChanged(object sender, EventArgs e)
        {
            compareCom.HideSameRow = tsmiHideSameRow.Checked;
            // The flag is set before Refresh so the redraw uses the new value.
            compareCom.Refresh(this.dgvLeft);
        }

        /// <summary>   按照文件顺序比较   </summary>
        private void tsmiCompareByOrder_Click(object sender, EventArgs e)
        {
            compareCom.CompareDataByOrder(dgvLeft);
            GlobalData.ShowStatusText("按照数据原始顺序比较。", false);
        }

        /// <summary>   按照整行内容匹配比较    </summary>
        private void tsmiCompareByFullRowValue_Click(object sender, EventArgs e)
        {
            compareCom.CompareDataByFullRowData(dgvLeft);
            GlobalData.ShowStatusText("按照整行数据匹配方式比较。", false);
        }

        /// <summary>   设置选中列为主键    </summary>
        private void tsmiSetAsPK_Click(object sender, EventArgs e)
        {
            // Takes the key columns from the current selection in dgvLeft.
            compareCom.SetKeyColumns(dgvLeft);

            //判断是否有主键
            if (compareCom.DgvKeyColumns.TryGetValue(dgvLeft, out var keyCols))
            {
                compareCom.CompareDataByKey(dgvLeft);
                GlobalData.ShowStatusText("按照主键列匹配比较。", false);
            }
            else
            {
                MessageBox.Show("请先设置主键列。", FindForm()!.Text);
            }
        }

        /// <summary>   进行纯文本比较   </summary>
        private void tsmiTextCompare_Click(object sender, EventArgs e)
        {
            var leftData = compareCom.GetDataFromGrid(dgvLeft);
            var rightData = compareCom.GetDataFromGrid(dgvRight);

            // Flattens each grid to plain text: cells are joined by tabs and rows by newlines, so
            // rows ["a","b"] and ["c","d"] become "a\tb", a newline, then "c\td".
            string leftText = string.Join(Environment.NewLine, leftData.Select(x => string.Join("\t", x)));
            string rightText = string.Join(Environment.NewLine, rightData.Select(x => string.Join("\t", x)));

            var leftPath = txtCompLeftFile.Text;
            var rightPath = txtCompRightFile.Text;
            TextCompareViewForm form = new TextCompareViewForm(leftPath, leftText, rightPath, rightText);
            form.Icon = this.FindForm()?.Icon;
            form.ShowDialog(this);
        }

        /// <summary>   进行纯文本逐行比较    </summary>
        private void tsmiTextDiffByRow_Click(object sender, EventArgs e)
        {
            var leftData = compareCom.GetDataFromGrid(dgvLeft);
            var rightData = compareCom.GetDataFromGrid(dgvRight);

            var leftPath = txtCompLeftFile.Text;
            var rightPath = txtCompRightFile.Text;
            // Unlike tsmiTextCompare_Click, the row data is passed as it is, without flattening.
            TextCompareView2Form form = new TextCompareView2Form(leftPath, leftData, rightPath, rightData);
            form.Icon = this.FindForm()?.Icon;
            form.ShowDialog(this);
        }

        /// <summary>   导出比较结果   </summary>
        private void tsmiExportResult_Click(object sender, EventArgs e)
        {
            var fileName = DialogUtils.ShowSaveFileDialog(FindForm(), "文件比较结果(*.xlsx)|*.xlsx", "保存文件比较结果。");
            if (string.IsNullOrEmpty(fileName))
            {
                return;
            }

            // One report sheet is added for the single pair of grids, named after each file
            // without its extension, so "old.csv" gives "old".
            var option = new ReportOption()
            {
                IsExcel = false,
                LeftFile = txtCompLeftFile.Text,
                RightFile = txtCompRightFile.Text,
                SaveToReportFilePath = fileName,
            };
            option.Sheets.Add(new ReportSheet
            {
                LeftSheet = Path.GetFileNameWithoutExtension(option.LeftFile),
                LeftGrid = dgvLeft,
                RightSheet = Path.GetFileNameWithoutExtension(option.RightFile),
                RightGrid = dgvRight,
            });

            // The report is written to the chosen .xlsx path, then the user is told it was
            // exported.
            CompareResultReport.GenerateReport(option);
            MessageBox.Show("比较结果已导出。", FindForm()!.Text);
        }

        #endregion

        #region DESIGNER

        protected override void Dispose(bool disposing)
        {
            // components owns the context menu, which was created with it, so disposing it
            // releases the menu.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Handlers set here drive the reload flow: both path boxes, both encoding combos, the
        /// delimiter text, the quote checkbox and the Refresh button all raise
        /// CompareConditionChanged, and both grids and path boxes accept file drops. Defaults set
        /// here: quotes may hold newlines, and the custom delimiter box starts disabled with ";".
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            panelHeader = new Panel();
            btnRefresh = new Button();
            lblTitle = new Label();
            label1 = new Label();
            cboEncLeft = new ComboBox();
            cboEncRight = new ComboBox();
            panel6 = new Panel();
            cboSplitString = new ComboBox();
            chkCanNewLineInQuotes = new CheckBox();
            txtSplitString = new TextBox();
            label4 = new Label();
            splitContainer1 = new SplitContainer();
            dgvLeft = new DataGridView();
            cmsForDgv = new ContextMenuStrip(components);
            tsmiPaste = new ToolStripMenuItem();
            toolStripSeparator1 = new ToolStripSeparator();
            tsmiRefresh = new ToolStripMenuItem();
            toolStripSeparator2 = new ToolStripSeparator();
            tsmiCompareByOrder = new ToolStripMenuItem();
            tsmiCompareByFullRowValue = new ToolStripMenuItem();
            tsmiTextCompare = new ToolStripMenuItem();
            toolStripSeparator4 = new ToolStripSeparator();
            tsmiSetAsPK = new ToolStripMenuItem();
            toolStripSeparator3 = new ToolStripSeparator();
            tsmiSameRows = new ToolStripMenuItem();
            tsmiDiffRows = new ToolStripMenuItem();
            tsmiHideSameRow = new ToolStripMenuItem();
            toolStripSeparator5 = new ToolStripSeparator();
            tsmiExportResult = new ToolStripMenuItem();
            panel3 = new Panel();
            txtCompLeftFile = new TextBox();
            btnSelectLeftFile = new Button();
            dgvRight = new DataGridView();
            panel4 = new Panel();
            txtCompRightFile = new TextBox();
            btnSelectRightFile = new Button();
            tsmiTextDiffByRow = new ToolStripMenuItem();
            panelHeader.SuspendLayout();
            panel6.SuspendLayout();
            ((ISupportInitialize)splitContainer1).BeginInit();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            ((ISupportInitialize)dgvLeft).BeginInit();
            cmsForDgv.SuspendLayout();
            panel3.SuspendLayout();
            ((ISupportInitialize)dgvRight).BeginInit();
            panel4.SuspendLayout();
            SuspendLayout();
            // 
            // panelHeader
            // 
            panelHeader.BackColor = SystemColors.HotTrack;
            panelHeader.Controls.Add(btnRefresh);
            panelHeader.Controls.Add(lblTitle);
            panelHeader.Dock = DockStyle.Top;
            panelHeader.Location = new Point(0, 0);
            panelHeader.Margin = new Padding(2);
            panelHeader.Name = "panelHeader";
            panelHeader.Padding = new Padding(4, 5, 4, 5);
            panelHeader.Size = new Size(1148, 55);
            panelHeader.TabIndex = 0;
            // 
            // btnRefresh
            // 
            btnRefresh.Dock = DockStyle.Right;
            btnRefresh.Location = new Point(1021, 5);
            btnRefresh.Name = "btnRefresh";
            btnRefresh.Size = new Size(123, 45);
            btnRefresh.TabIndex = 8;
            btnRefresh.Text = "刷新";
            btnRefresh.UseVisualStyleBackColor = true;
            btnRefresh.Click += CompareConditionChanged;
            // 
            // lblTitle
            // 
            lblTitle.BackColor = Color.Transparent;
            lblTitle.Dock = DockStyle.Left;
            lblTitle.Font = new Font("Microsoft YaHei UI", 13.8f, FontStyle.Bold);
            lblTitle.ForeColor = Color.White;
            lblTitle.Location = new Point(4, 5);
            lblTitle.Margin = new Padding(2, 0, 2, 0);
            lblTitle.Name = "lblTitle";
            lblTitle.Size = new Size(516, 45);
            lblTitle.TabIndex = 0;
            lblTitle.Text = SoftwareName;
            lblTitle.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            label1.BackColor = Color.Ivory;
            label1.Dock = DockStyle.Right;
            label1.ForeColor = Color.Red;
            label1.Location = new Point(585, 0);
            label1.Name = "label1";
            label1.Size = new Size(563, 43);
            label1.TabIndex = 1;
            label1.Text = "可选择(或拖拽)文件进行比较，也可直接粘贴文本比较";
            label1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // cboEncLeft
            // 
            cboEncLeft.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            cboEncLeft.DropDownStyle = ComboBoxStyle.DropDownList;
            cboEncLeft.FormattingEnabled = true;
            cboEncLeft.Location = new Point(314, 8);
            cboEncLeft.Name = "cboEncLeft";
            cboEncLeft.Size = new Size(227, 32);
            cboEncLeft.TabIndex = 3;
            cboEncLeft.SelectedIndexChanged += CompareConditionChanged;
            // 
            // cboEncRight
            // 
            cboEncRight.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            cboEncRight.DropDownStyle = ComboBoxStyle.DropDownList;
            cboEncRight.FormattingEnabled = true;
            cboEncRight.Location = new Point(369, 7);
            cboEncRight.Name = "cboEncRight";
            cboEncRight.Size = new Size(227, 32);
            cboEncRight.TabIndex = 3;
            cboEncRight.SelectedIndexChanged += CompareConditionChanged;
            // 
            // panel6
            // 
            panel6.BackColor = Color.Beige;
            panel6.Controls.Add(cboSplitString);
            panel6.Controls.Add(label1);
            panel6.Controls.Add(chkCanNewLineInQuotes);
            panel6.Controls.Add(txtSplitString);
            panel6.Controls.Add(label4);
            panel6.Dock = DockStyle.Top;
            panel6.Location = new Point(0, 55);
            panel6.Name = "panel6";
            panel6.Size = new Size(1148, 43);
            panel6.TabIndex = 3;
            // 
            // cboSplitString
            // 
            cboSplitString.DropDownStyle = ComboBoxStyle.DropDownList;
            cboSplitString.FormattingEnabled = true;
            cboSplitString.Location = new Point(128, 6);
            cboSplitString.Name = "cboSplitString";
            cboSplitString.Size = new Size(124, 32);
            cboSplitString.TabIndex = 7;
            cboSplitString.SelectedIndexChanged += cboSplitString_SelectedIndexChanged;
            // 
            // chkCanNewLineInQuotes
            // 
            chkCanNewLineInQuotes.AutoSize = true;
            chkCanNewLineInQuotes.Checked = true;
            chkCanNewLineInQuotes.CheckState = CheckState.Checked;
            chkCanNewLineInQuotes.Location = new Point(340, 10);
            chkCanNewLineInQuotes.Name = "chkCanNewLineInQuotes";
            chkCanNewLineInQuotes.Size = new Size(158, 28);
            chkCanNewLineInQuotes.TabIndex = 6;
            chkCanNewLineInQuotes.Text = "允许引号内换行";
            chkCanNewLineInQuotes.UseVisualStyleBackColor = true;
            chkCanNewLineInQuotes.CheckStateChanged += CompareConditionChanged;
            // 
            // txtSplitString
            // 
            txtSplitString.AcceptsTab = true;
            txtSplitString.Enabled = false;
            txtSplitString.Location = new Point(258, 6);
            txtSplitString.Name = "txtSplitString";
            txtSplitString.Size = new Size(71, 31);
            txtSplitString.TabIndex = 5;
            txtSplitString.Text = ";";
            txtSplitString.TextChanged += CompareConditionChanged;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new Point(15, 12);
            label4.Name = "label4";
            label4.Size = new Size(82, 24);
            label4.TabIndex = 4;
            label4.Text = "分隔字符";
            // 
            // splitContainer1
            // 
            splitContainer1.Dock = DockStyle.Fill;
            splitContainer1.Location = new Point(0, 98);
            splitContainer1.Margin = new Padding(2);
            splitContainer1.Name = "splitContainer1";
            splitContainer1.Panel1.Controls.Add(dgvLeft);
            splitContainer1.Panel1.Controls.Add(panel3);
            splitContainer1.Panel2.Controls.Add(dgvRight);
            splitContainer1.Panel2.Controls.Add(panel4);
            splitContainer1.Size = new Size(1148, 640);
            splitContainer1.SplitterDistance = 544;
            splitContainer1.TabIndex = 1;
            // 
            // dgvLeft
            // 
            dgvLeft.AllowDrop = true;
            dgvLeft.AllowUserToAddRows = false;
            dgvLeft.AllowUserToDeleteRows = false;
            dgvLeft.BackgroundColor = Color.Azure;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = SystemColors.Control;
            dataGridViewCellStyle1.Font = new Font("微软雅黑", 10.8f, FontStyle.Regular, GraphicsUnit.Point, 134);
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            dgvLeft.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            dgvLeft.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvLeft.ContextMenuStrip = cmsForDgv;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Window;
            dataGridViewCellStyle2.Font = new Font("微软雅黑", 10.8f, FontStyle.Regular, GraphicsUnit.Point, 134);
            dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            dgvLeft.DefaultCellStyle = dataGridViewCellStyle2;
            dgvLeft.Dock = DockStyle.Fill;
            dgvLeft.EnableHeadersVisualStyles = false;
            dgvLeft.Location = new Point(0, 45);
            dgvLeft.Name = "dgvLeft";
            dgvLeft.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.BackColor = SystemColors.Control;
            dataGridViewCellStyle3.Font = new Font("微软雅黑", 10.8f, FontStyle.Regular, GraphicsUnit.Point, 134);
            dataGridViewCellStyle3.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
            dgvLeft.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            dgvLeft.RowHeadersWidth = 60;
            dgvLeft.RowTemplate.Height = 27;
            dgvLeft.Size = new Size(544, 595);
            dgvLeft.TabIndex = 2;
            dgvLeft.Click += dgv_Click;
            dgvLeft.DragDrop += file_DragDrop;
            dgvLeft.DragEnter += file_DragEnter;
            // 
            // cmsForDgv
            // 
            cmsForDgv.Font = new Font("Microsoft YaHei UI", 10.8f, FontStyle.Regular, GraphicsUnit.Point, 134);
            cmsForDgv.ImageScalingSize = new Size(20, 20);
            cmsForDgv.Items.AddRange(new ToolStripItem[] { tsmiPaste, toolStripSeparator1, tsmiRefresh, toolStripSeparator2, tsmiCompareByOrder, tsmiCompareByFullRowValue, tsmiTextCompare, tsmiTextDiffByRow, toolStripSeparator4, tsmiSetAsPK, toolStripSeparator3, tsmiSameRows, tsmiDiffRows, tsmiHideSameRow, toolStripSeparator5, tsmiExportResult });
            cmsForDgv.Name = "cmsForDgv";
            cmsForDgv.Size = new Size(315, 370);
            cmsForDgv.Opening += cmsForDgv_Opening;
            // 
            // tsmiPaste
            // 
            tsmiPaste.Name = "tsmiPaste";
            tsmiPaste.ShortcutKeys = Keys.Control | Keys.V;
            tsmiPaste.Size = new Size(314, 28);
            tsmiPaste.Text = "粘贴";
            tsmiPaste.Click += tsmiPaste_Click;
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new Size(311, 6);
            // 
            // tsmiRefresh
            // 
            tsmiRefresh.Name = "tsmiRefresh";
            tsmiRefresh.Size = new Size(314, 28);
            tsmiRefresh.Text = "刷新";
            tsmiRefresh.Click += tsmiRefresh_Click;
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new Size(311, 6);
            // 
            // tsmiCompareByOrder
            // 
            tsmiCompareByOrder.Name = "tsmiCompareByOrder";
            tsmiCompareByOrder.Size = new Size(314, 28);
            tsmiCompareByOrder.Text = "按照数据顺序比较";
            tsmiCompareByOrder.Click += tsmiCompareByOrder_Click;
            // 
            // tsmiCompareByFullRowValue
            // 
            tsmiCompareByFullRowValue.Name = "tsmiCompareByFullRowValue";
            tsmiCompareByFullRowValue.Size = new Size(314, 28);
            tsmiCompareByFullRowValue.Text = "按照整行数据匹配方式比较";
            tsmiCompareByFullRowValue.Click += tsmiCompareByFullRowValue_Click;
            // 
            // tsmiTextCompare
            // 
            tsmiTextCompare.Name = "tsmiTextCompare";
            tsmiTextCompare.Size = new Size(314, 28);
            tsmiTextCompare.Text = "进行纯文本比较";
            tsmiTextCompare.Click += tsmiTextCompare_Click;
            // 
            // toolStripSeparator4
            // 
            toolStripSeparator4.Name = "toolStripSeparator4";
            toolStripSeparator4.Size = new Size(311, 6);
            // 
            // tsmiSetAsPK
            // 
            tsmiSetAsPK.Name = "tsmiSetAsPK";
            tsmiSetAsPK.Size = new Size(314, 28);
            tsmiSetAsPK.Text = "设置选中列为主键并进行比较";
            tsmiSetAsPK.Click += tsmiSetAsPK_Click;
            // 
            // toolStripSeparator3
            // 
            toolStripSeparator3.Name = "toolStripSeparator3";
            toolStripSeparator3.Size = new Size(311, 6);
            // 
            // tsmiSameRows
            // 
            tsmiSameRows.Name = "tsmiSameRows";
            tsmiSameRows.Size = new Size(314, 28);
            tsmiSameRows.Text = "提取相同行";
            tsmiSameRows.Click += tsmiSameRows_Click;
            // 
            // tsmiDiffRows
            // 
            tsmiDiffRows.Name = "tsmiDiffRows";
            tsmiDiffRows.Size = new Size(314, 28);
            tsmiDiffRows.Text = "提取不同行";
            tsmiDiffRows.Click += tsmiDiffRows_Click;
            // 
            // tsmiHideSameRow
            // 
            tsmiHideSameRow.CheckOnClick = true;
            tsmiHideSameRow.Name = "tsmiHideSameRow";
            tsmiHideSameRow.Size = new Size(314, 28);
            tsmiHideSameRow.Text = "隐藏相同行";
            tsmiHideSameRow.CheckedChanged += tsmiHideSameRow_CheckedChanged;
            // 
            // toolStripSeparator5
            // 
            toolStripSeparator5.Name = "toolStripSeparator5";
            toolStripSeparator5.Size = new Size(311, 6);
            // 
            // tsmiExportResult
            // 
            tsmiExportResult.Name = "tsmiExportResult";
            tsmiExportResult.Size = new Size(314, 28);
            tsmiExportResult.Text = "导出比较结果";
            tsmiExportResult.Click += tsmiExportResult_Click;
            // 
            // panel3
            // 
            panel3.Controls.Add(txtCompLeftFile);
            panel3.Controls.Add(cboEncLeft);
            panel3.Controls.Add(btnSelectLeftFile);
            panel3.Dock = DockStyle.Top;
            panel3.Location = new Point(0, 0);
            panel3.Margin = new Padding(2);
            panel3.Name = "panel3";
            panel3.Size = new Size(544, 45);
            panel3.TabIndex = 1;
            // 
            // txtCompLeftFile
            // 
            txtCompLeftFile.AllowDrop = true;
            txtCompLeftFile.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtCompLeftFile.Location = new Point(101, 7);
            txtCompLeftFile.Margin = new Padding(2);
            txtCompLeftFile.Name = "txtCompLeftFile";
            txtCompLeftFile.Size = new Size(208, 31);
            txtCompLeftFile.TabIndex = 1;
            txtCompLeftFile.TextChanged += CompareConditionChanged;
            txtCompLeftFile.DragDrop += file_DragDrop;
            txtCompLeftFile.DragEnter += file_DragEnter;
            // 
            // btnSelectLeftFile
            // 
            btnSelectLeftFile.Location = new Point(9, 3);
            btnSelectLeftFile.Margin = new Padding(2);
            btnSelectLeftFile.Name = "btnSelectLeftFile";
            btnSelectLeftFile.Size = new Size(86, 38);
            btnSelectLeftFile.TabIndex = 0;
            btnSelectLeftFile.Text = "文件1";
            btnSelectLeftFile.UseVisualStyleBackColor = true;
            btnSelectLeftFile.Click += btnSelectLeftFile_Click;
            // 
            // dgvRight
            // 
            dgvRight.AllowDrop = true;
            dgvRight.AllowUserToAddRows = false;
            dgvRight.AllowUserToDeleteRows = false;
            dgvRight.BackgroundColor = Color.Azure;
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = SystemColors.Control;
            dataGridViewCellStyle4.Font = new Font("微软雅黑", 10.8f, FontStyle.Regular, GraphicsUnit.Point, 134);
            dataGridViewCellStyle4.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = DataGridViewTriState.True;
            dgvRight.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            dgvRight.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvRight.ContextMenuStrip = cmsForDgv;
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = SystemColors.Window;
            dataGridViewCellStyle5.Font = new Font("微软雅黑", 10.8f, FontStyle.Regular, GraphicsUnit.Point, 134);
            dataGridViewCellStyle5.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle5.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = DataGridViewTriState.True;
            dgvRight.DefaultCellStyle = dataGridViewCellStyle5;
            dgvRight.Dock = DockStyle.Fill;
            dgvRight.EnableHeadersVisualStyles = false;
            dgvRight.Location = new Point(0, 45);
            dgvRight.Name = "dgvRight";
            dgvRight.ReadOnly = true;
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.BackColor = SystemColors.Control;
            dataGridViewCellStyle6.Font = new Font("微软雅黑", 10.8f, FontStyle.Regular, GraphicsUnit.Point, 134);
            dataGridViewCellStyle6.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = DataGridViewTriState.True;
            dgvRight.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            dgvRight.RowHeadersWidth = 60;
            dgvRight.RowTemplate.Height = 27;
            dgvRight.Size = new Size(600, 595);
            dgvRight.TabIndex = 3;
            dgvRight.Click += dgv_Click;
            dgvRight.DragDrop += file_DragDrop;
            dgvRight.DragEnter += file_DragEnter;
            // 
            // panel4
            // 
            panel4.Controls.Add(txtCompRightFile);
            panel4.Controls.Add(btnSelectRightFile);
            panel4.Controls.Add(cboEncRight);
            panel4.Dock = DockStyle.Top;
            panel4.Location = new Point(0, 0);
            panel4.Margin = new Padding(2);
            panel4.Name = "panel4";
            panel4.Size = new Size(600, 45);
            panel4.TabIndex = 2;
            // 
            // txtCompRightFile
            // 
            txtCompRightFile.AllowDrop = true;
            txtCompRightFile.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtCompRightFile.Location = new Point(99, 7);
            txtCompRightFile.Margin = new Padding(2);
            txtCompRightFile.Name = "txtCompRightFile";
            txtCompRightFile.Size = new Size(265, 31);
            txtCompRightFile.TabIndex = 1;
            txtCompRightFile.TextChanged += CompareConditionChanged;
            txtCompRightFile.DragDrop += file_DragDrop;
            txtCompRightFile.DragEnter += file_DragEnter;
            // 
            // btnSelectRightFile
            // 
            btnSelectRightFile.Location = new Point(8, 4);
            btnSelectRightFile.Margin = new Padding(2);
            btnSelectRightFile.Name = "btnSelectRightFile";
            btnSelectRightFile.Size = new Size(84, 38);
            btnSelectRightFile.TabIndex = 0;
            btnSelectRightFile.Text = "文件2";
            btnSelectRightFile.UseVisualStyleBackColor = true;
            btnSelectRightFile.Click += btnSelectRightFile_Click;
            // 
            // tsmiTextDiffByRow
            // 
            tsmiTextDiffByRow.Name = "tsmiTextDiffByRow";
            tsmiTextDiffByRow.Size = new Size(314, 28);
            tsmiTextDiffByRow.Text = "进行纯文本逐行比较";
            tsmiTextDiffByRow.Click += tsmiTextDiffByRow_Click;
            // 
            // CompareTextTool
            // 
            AutoScaleDimensions = new SizeF(120f, 120f);
            AutoScaleMode = AutoScaleMode.Dpi;
            Controls.Add(splitContainer1);
            Controls.Add(panel6);
            Controls.Add(panelHeader);
            Font = new Font("微软雅黑", 10.8f, FontStyle.Regular, GraphicsUnit.Point, 134);
            Margin = new Padding(2);
            Name = "CompareTextTool";
            Size = new Size(1148, 738);
            Load += CompareTextTool_Load;
            panelHeader.ResumeLayout(false);
            panel6.ResumeLayout(false);
            panel6.PerformLayout();
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel2.ResumeLayout(false);
            ((ISupportInitialize)splitContainer1).EndInit();
            splitContainer1.ResumeLayout(false);
            ((ISupportInitialize)dgvLeft).EndInit();
            cmsForDgv.ResumeLayout(false);
            panel3.ResumeLayout(false);
            panel3.PerformLayout();
            ((ISupportInitialize)dgvRight).EndInit();
            panel4.ResumeLayout(false);
            panel4.PerformLayout();
            ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Comma and Tab hold the delimiters themselves, while Auto and Others are marker values
        /// that GetDelimiters checks for.
        /// </summary>
        private class SplitStrings
        {
            public const string Auto = "Auto";
            public const string Comma = ",";
            public const string Tab = "\t";
            public const string Others = "Others";

            /// <summary>
            /// Pairs of display text and value bound to cboSplitString; Auto comes first, and the
            /// Load handler relies on that for its default index 0.
            /// </summary>
            public static readonly IReadOnlyList<KeyValuePair<string, string>> All =
            [
                new("自动识别", Auto),
                new("逗号(,)", Comma),
                new("Tab(\\t)", Tab),
                new("其他", Others),
            ];
        }
    }
}
