/*
 * Hosts a batch rename tool: a grid of files on the left and a stack of rename rule controls on
 * the right, with the grid's second column previewing the result of running every rule in order.
 * Files enter through AddFiles from a file dialog, a folder scan, pasted text or drag-and-drop.
 * Each row stores the file's full path in the name cell's tooltip for duplicate checks. Any change
 * to the file list or the rules, including a rule's own edit through RenameAllFiles, reruns
 * RenameFilesForDisplay. btnRename_Click then renames files on disk from the previewed names, row
 * by row.
 */
using BatchFileRenameCore.ComRenameRules;

using DranoNiaCommon.Forms;
using DranoNiaCommon.Utils;

namespace BatchFileRenameCore
{
    /// <summary>
    /// 文件批量改名选项卡
    /// </summary>
    public partial class ComRenamePage : UserControl
    {
        private const string SoftwareName = "文件批量改名";

        public ComRenamePage()
        {
            InitializeComponent();
            // Stays disabled until AddFiles leaves at least one row.
            this.btnRename.Enabled = false;
            // Each call adds one menu entry to cmsRules, so the order of these calls is the menu
            // order.
            this.InitRuleMenu<SameNameRule>("统一名称");
            this.InitRuleMenu<FreeReNameRule>("自由改名");
            this.InitRuleMenu<AddNoRule>("添加编号");
            this.InitRuleMenu<ReplaceStringRule>("替换字符");
            this.InitRuleMenu<ReplaceStringRule2>("批量替换字符");
            this.InitRuleMenu<InsertStringRule>("插入字符");
            this.InitRuleMenu<InsertStringRule2>("插入字符(各文件独立)");
            this.InitRuleMenu<InsertDateTimeRule>("插入日期");
            this.InitRuleMenu<SubStringRule>("截取字符");
            this.InitRuleMenu<DeleteStringRule>("删除字符");
            this.InitRuleMenu<ChangeCaseRule>("修改大小写");
        }

        /// <summary>
        /// 增加规则菜单：新规则放在最下面，最后执行
        /// </summary>
        private void InitRuleMenu<T>(string ruleName) where T : RenameRuleBase, new()
        {
            var tsmi = new ToolStripMenuItem(ruleName);
            this.cmsRules.Items.Add(tsmi);
            // Each click creates a new rule control, and the callbacks below capture that instance
            // so delete and move act on it.
            tsmi.Click += (sender, e) =>
            {
                T ruleCtl = new T() { Dock = DockStyle.Top };
                ruleCtl.DeleteRule = () =>
                {
                    this.panelRules.Controls.Remove(ruleCtl);
                    resetRuleNo();
                    RenameFilesForDisplay();
                };
                // A lower child index means lower on the panel and later in execution, so moving
                // down decrements the index; index 0 is already the bottom rule.
                ruleCtl.MoveDown = () =>
                {
                    int index = this.panelRules.Controls.IndexOf(ruleCtl);
                    if (index > 0)
                    {
                        this.panelRules.Controls.SetChildIndex(ruleCtl, index - 1);
                        resetRuleNo();
                        this.RenameFilesForDisplay();
                    }
                };
                // Moving up raises the child index; the last index is the top rule and can't go
                // higher.
                ruleCtl.MoveUp = () =>
                {
                    int index = this.panelRules.Controls.IndexOf(ruleCtl);
                    if (index < this.panelRules.Controls.Count - 1)
                    {
                        this.panelRules.Controls.SetChildIndex(ruleCtl, index + 1);
                        resetRuleNo();
                        this.RenameFilesForDisplay();
                    }
                };
                ruleCtl.RenameAllFiles = RenameFilesForDisplay;
                this.panelRules.Controls.Add(ruleCtl);
                // Index 0 docks at the bottom of the Dock=Top stack, so a new rule appears last
                // and runs last.
                this.panelRules.Controls.SetChildIndex(ruleCtl, 0);
                resetRuleNo();
                this.RenameFilesForDisplay();
            };

            // Numbers rules from 1 at the top: with three rules, child indexes 2, 1 and 0 get
            // RuleNo 1, 2 and 3. The cast assumes panelRules holds only rule controls.
            void resetRuleNo()
            {
                foreach (RenameRuleBase ruleBase in this.panelRules.Controls)
                {
                    ruleBase.RuleNo = this.panelRules.Controls.Count - this.panelRules.Controls.IndexOf(ruleBase);
                }
            }
        }

        /// <summary>
        /// 添加文件（已在列表中的跳过）
        /// </summary>
        private void AddFiles(IEnumerable<string> files)
        {
            // Full paths of the rows already listed, read once before the loop.
            var existing = this.dgvFileList.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[this.colFileNameNow.Name].ToolTipText).ToList();
            // Skips paths that are not existing files, folders included, turns the rest into full
            // paths and drops those already listed.
            foreach (var file in files.Where(File.Exists).Select(Path.GetFullPath).Where(x => !existing.Contains(x)))
            {
                int rowIndex = this.dgvFileList.Rows.Add(Path.GetFileName(file), string.Empty, Path.GetDirectoryName(file), string.Empty);
                // The tooltip holds the full path, and the duplicate check above reads it.
                this.dgvFileList.Rows[rowIndex].Cells[this.colFileNameNow.Name].ToolTipText = file;
            }
            this.btnRename.Enabled = this.dgvFileList.Rows.Count > 0;
            this.RenameFilesForDisplay();
        }

        /// <summary>
        /// 计算并显示每个文件的新名称（规则从上到下依次执行）
        /// </summary>
        private void RenameFilesForDisplay()
        {
            // Row position, starting at 0, passed to each rule; AddNoRule derives its number from
            // it.
            int index = -1;
            foreach (DataGridViewRow r in this.dgvFileList.Rows)
            {
                index++;
                string filenameNew = (string)r.Cells[this.colFileNameNow.Name].Value;
                // Walks from the highest child index (top rule) down to 0 (bottom rule), feeding
                // each rule the previous rule's output: with rule A above rule B the preview is
                // B(A(name)).
                for (int i = this.panelRules.Controls.Count - 1; i >= 0; i--)
                {
                    filenameNew = ((RenameRuleBase)this.panelRules.Controls[i]).RenameFile(index, filenameNew);
                }
                r.Cells[this.colFileNameNew.Name].Value = filenameNew;
            }
        }

        private void btnRename_Click(object? sender, EventArgs? e)
        {
            // Without permission to use, shows the demo-version about box and renames nothing.
            if (!GlobalData.SoftwareInfo.CanUse.Invoke())
            {
                AboutForm.ShowForm(this.FindForm(), DisplayMode.DemoVersion);
                return;
            }
            if (this.dgvFileList.RowCount == 0)
            {
                return;
            }
            if (MessageBox.Show("是否确定要对所有文件改名？\r\n    1.只修改文件名称，不改变文件内容。\r\n    2.对原文件进行改名，如果需要保留原文件名称，请自行备份。", SoftwareName, MessageBoxButtons.OKCancel) != DialogResult.OK)
            {
                return;
            }

            int errorCount = 0;
            foreach (DataGridViewRow r in this.dgvFileList.Rows)
            {
                string from = (string)r.Cells[this.colFileNameNow.Name].Value;
                string to = (string)r.Cells[this.colFileNameNew.Name].Value;
                string dir = (string)r.Cells[this.colFileDirectory.Name].Value;
                DataGridViewCell resultCell = r.Cells[this.colRenameResult.Name];
                // A row whose preview matches its current name is skipped and counts as neither a
                // success nor an error.
                if (from == to)
                {
                    continue;
                }

                string? error = null;
                // Empty or whitespace-only names, and names with invalid file-name characters, are
                // rejected before touching the disk.
                if (string.IsNullOrWhiteSpace(to) || to.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
                {
                    error = "新文件名无效。";
                }
                else if (File.Exists(Path.Combine(dir, to)) && !string.Equals(from, to, StringComparison.OrdinalIgnoreCase))
                {
                    error = "同名文件已存在。";
                }
                else
                {
                    try
                    {
                        File.Move(Path.Combine(dir, from), Path.Combine(dir, to));
                        // Updates the current name and the tooltip so later previews and duplicate
                        // checks use the new path.
                        r.Cells[this.colFileNameNow.Name].Value = to;
                        r.Cells[this.colFileNameNow.Name].ToolTipText = Path.Combine(dir, to);
                        resultCell.Value = "成功";
                        resultCell.Style.BackColor = Color.LightGreen;
                    }
                    catch (Exception ex)
                    {
                        // A failed move, such as a locked or missing file, becomes the row's error
                        // text instead of stopping the loop.
                        error = ex.Message;
                    }
                }

                if (error != null)
                {
                    errorCount++;
                    resultCell.Value = error;
                    resultCell.Style.BackColor = Color.Red;
                }
            }

            MessageBox.Show(errorCount == 0 ? "文件已经全部改名成功。" : $"有{errorCount}个文件改名失败，请查看改名结果。", SoftwareName);
        }

        private void btnAddRenameRule_Click(object sender, EventArgs e)
        {
            // Opens the rule menu just under the button, 2 pixels below its bottom edge.
            this.cmsRules.Show(this.btnAddRenameRule, new Point(0, this.btnAddRenameRule.Height + 2), ToolStripDropDownDirection.BelowRight);
        }

        private void btnAddFileMenu_Click(object sender, EventArgs e)
        {
            this.cmsAddFiles.Show(this.btnAddFileMenu, new Point(0, this.btnAddFileMenu.Height + 2), ToolStripDropDownDirection.BelowRight);
        }

        private void tsmiSelectFiles_Click(object sender, EventArgs e)
        {
            if (this.dlgSelectFiles.ShowDialog() == DialogResult.OK)
            {
                this.AddFiles(this.dlgSelectFiles.FileNames);
            }
        }

        private void tsmiSelectFolder_Click(object sender, EventArgs e)
        {
            var folder = DialogUtils.ShowFolderBrowserDialog(this.FindForm(), "选择文件所在目录");
            // Rejects a missing folder; Directory.Exists also returns false for a null or empty
            // path.
            if (Directory.Exists(folder))
            {
                // The checkbox is read when the folder is chosen, not when it is toggled.
                var option = this.chkSubDir.Checked ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly;
                this.AddFiles(Directory.GetFiles(folder, "*", option).OrderBy(x => x));
            }
        }

        private void tsmiPasteFilePathList_Click(object sender, EventArgs e)
        {
            string text = Clipboard.GetText();
            // Takes each line's text before the first tab, comma or semicolon, so a pasted table
            // contributes its first column. Trim removes the '\r' left over from splitting only on
            // '\n'.
            this.AddFiles(text.Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).Select(x => x.Split('\t', ',', ';')[0].Trim()));
        }

        private void btnClearFileList_Click(object sender, EventArgs e)
        {
            this.dgvFileList.Rows.Clear();
            // The rules are kept; only the file list is emptied.
            this.btnRename.Enabled = false;
        }

        private void dgvFileList_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = e.Data.GetDataPresent(DataFormats.FileDrop) ? DragDropEffects.Copy : DragDropEffects.None;
        }

        private void dgvFileList_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetData(DataFormats.FileDrop) is string[] files)
            {
                this.AddFiles(files.OrderBy(x => x));
            }
        }
    }
}
