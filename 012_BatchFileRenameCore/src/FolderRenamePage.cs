/*
 * Lists folders in a grid, previews new names for them through a stack of rule controls, and then
 * renames the folders on disk. Folders come from a folder picker, drag and drop, a text list file
 * or the clipboard. Each path goes through AddFoldersToListView, which skips duplicates and drive
 * roots; when the subfolder box is checked, every descendant of a user-added row is listed too,
 * flagged as not user-added. Rule controls live in panelRules, and RenameFilesForDisplay passes
 * each row's current name through them to fill the new-name column whenever the rules or the list
 * change. The rename button renames the changed folders, deepest paths first, and rewrites the
 * stored paths of rows under each renamed folder.
 */
using BatchFileRenameCore.ComRenameRules;

using Microsoft.VisualBasic.FileIO;

using DranoNiaCommon.Forms;
using DranoNiaCommon.Utils;

namespace BatchFileRenameCore
{
    /// <summary>
    /// 文件夹重命名选项卡
    /// </summary>
    public partial class FolderRenamePage : UserControl
    {
        /// <summary>
        /// Caption shared by the confirmation and result message boxes.
        /// </summary>
        private const string SoftwareName = "文件批量改名";
        /// <summary>
        /// 文件夹重命名选项卡控制类。
        /// </summary>
        public FolderRenamePage()
        {
            // Must run first so the menu items and panels exist before handlers are attached to
            // them.
            InitializeComponent();
            // Stays disabled until AddFoldersToListView puts at least one row in the grid;
            // clearing the list disables it again.
            this.btnRename.Enabled = false;
            //初始化右键菜单
            this.InitRuleMenu<AddNoRule>(this.tsmiAddNo);
            // Each menu item gets a handler that creates a fresh control of the given rule type,
            // so the same rule type can be added more than once.
            this.InitRuleMenu<ChangeCaseRule>(this.tsmiChangeCase);
            this.InitRuleMenu<DeleteStringRule>(this.tsmiDeleteString);
            this.InitRuleMenu<InsertDateTimeRule>(this.tsmiInsertDateTime);
            this.InitRuleMenu<InsertStringRule>(this.tsmiInsertString);
            this.InitRuleMenu<InsertStringRule2>(this.tsmiInsertString2);
            this.InitRuleMenu<ReplaceStringRule>(this.tsmiReplaceString);
            this.InitRuleMenu<ReplaceStringRule2>(this.tsmiReplaceString2);
            this.InitRuleMenu<SameNameRule>(this.tsmiSameName);
            this.InitRuleMenu<FreeReNameRule>(this.tsmiFreeRename);
            this.InitRuleMenu<SubStringRule>(this.tsmiSubString);
        }

        /// <summary>
        /// 重命名类型初始化。
        /// </summary>
        /// <typeparam name="T">重命名类型。</typeparam>
        /// <param name="tsmi">添加重命名规则菜单对象</param>
        private void InitRuleMenu<T>(ToolStripMenuItem tsmi) where T : RenameRuleBase, new()
        {
            // The callbacks below capture this one instance, so each rule moves or removes only
            // its own control.
            tsmi.Click += (sender, e) =>
            {
                // Among top-docked siblings the one with the highest child index sits highest, so
                // child index 0 is the lowest rule on screen.
                T ruleCtl = new T() { Dock = DockStyle.Top };
                ruleCtl.DeleteRule = () =>
                {
                    // The preview is recomputed so that the removed rule's effect disappears.
                    this.panelRules.Controls.Remove(ruleCtl);
                    RenameFilesForDisplay();
                };
                ruleCtl.MoveDown = () =>
                {
                    int index = this.panelRules.Controls.IndexOf(ruleCtl);
                    // Moving down lowers the child index, which puts the control lower on screen
                    // and gives it a larger RuleNo; the control at index 0 is already at the
                    // bottom.
                    if (index > 0)
                    {
                        this.panelRules.Controls.SetChildIndex(ruleCtl, index - 1);
                        resetRuleNo();
                        this.RenameFilesForDisplay();
                    }
                };
                ruleCtl.MoveUp = () =>
                {
                    int index = this.panelRules.Controls.IndexOf(ruleCtl);
                    // Moving up raises the child index; the control at the last index is already
                    // at the top.
                    if (index < this.panelRules.Controls.Count - 1)
                    {
                        this.panelRules.Controls.SetChildIndex(ruleCtl, index + 1);
                        resetRuleNo();
                        this.RenameFilesForDisplay();
                    }
                };
                // The rule control uses this callback to refresh the whole preview.
                ruleCtl.RenameAllFiles = RenameFilesForDisplay;
                this.panelRules.Controls.Add(ruleCtl);
                // Index 0 puts the new rule at the bottom of the stack, so it runs after all
                // existing rules.
                this.panelRules.Controls.SetChildIndex(ruleCtl, 0);
                resetRuleNo();
                this.RenameFilesForDisplay();
            };
            void resetRuleNo()
            {
                foreach (RenameRuleBase ruleBase in this.panelRules.Controls)
                {
                    // Numbers count from the top: with three rules at child indices 0, 1 and 2,
                    // the numbers are 3, 2 and 1, so the topmost control is rule 1.
                    ruleBase.RuleNo = this.panelRules.Controls.Count - this.panelRules.Controls.IndexOf(ruleBase);
                }
            }
        }

        /// <summary>
        /// 增加重命名规则菜单显示。
        /// </summary>
        /// <param name="sender">调用对象</param>
        /// <param name="e">参数</param>
        private void btnAddRenameRule_Click(object sender, EventArgs e)
        {
            // Opens the rule menu just below the button, 2 pixels under its bottom edge.
            this.cmsRules.Show(this.btnAddRenameRule, new Point(0, this.btnAddRenameRule.Height + 2), ToolStripDropDownDirection.BelowRight);
        }

        /// <summary>
        /// 增加文件菜单显示。
        /// </summary>
        /// <param name="sender">调用对象</param>
        /// <param name="e">参数</param>
        private void btnAddFolderMenu_Click(object sender, EventArgs e)
        {
            this.cmsAddFolders.Show(this.btnAddFolderMenu, new Point(0, this.btnAddFolderMenu.Height + 2), ToolStripDropDownDirection.BelowRight);
        }

        /// <summary>
        /// 增加文件菜单点击事件。
        /// </summary>
        /// <param name="sender">调用对象</param>
        /// <param name="e">参数</param>
        private void tsmiSelectFolder_Click(object sender, EventArgs e)
        {
            if (this.fbdSelectFolder.ShowDialog() == DialogResult.OK)
            {
                // The chosen folder is flagged as user-added, so its subfolders are pulled in when
                // the box is checked.
                this.AddFoldersToListView(new string[] { this.fbdSelectFolder.SelectedPath }, true);
                this.RenameFilesForDisplay();
            }
        }

        /// <summary>
        /// 清空文件夹清单菜单点击事件。
        /// </summary>
        /// <param name="sender">调用对象。</param>
        /// <param name="e">参数。</param>
        private void btnClearFileList_Click(object sender, EventArgs e)
        {
            // Only the grid is emptied; the rule controls in panelRules remain.
            this.dgvFolderList.Rows.Clear();
            this.btnRename.Enabled = false;
        }

        /// <summary>
        /// 重命名显示中的文件列表
        /// </summary>
        private void RenameFilesForDisplay()
        {
            // The row's position in the grid is passed to every rule along with the name built so
            // far.
            int index = -1;
            foreach (DataGridViewRow r in this.dgvFolderList.Rows)
            {
                index++;
                string filenameNew = (string)r.Cells[this.colFolderNameNow.Name].Value;
                // Rules run from the highest child index down to 0, that is, from the top of the
                // screen to the bottom, matching RuleNo 1, 2, 3. Each rule receives the previous
                // rule's output, and with no rules the new name equals the current name.
                for (int i = this.panelRules.Controls.Count - 1; i >= 0; i--)
                {
                    filenameNew = ((RenameRuleBase)this.panelRules.Controls[i]).RenameFile(index, filenameNew);
                }
                r.Cells[this.colFolderNameNew.Name].Value = filenameNew;
            }
        }

        /// <summary>
        /// 修改文件名
        /// </summary>
        /// <param name="sender">调用对象</param>
        /// <param name="e">参数</param>
        private void btnRename_Click(object? sender, EventArgs? e)
        {
            // When the CanUse check returns false, the about form opens in demo mode and nothing
            // is renamed.
            if (!GlobalData.SoftwareInfo.CanUse.Invoke())
            {
                Form? form = this.FindForm();
                AboutForm.ShowForm(form, DisplayMode.DemoVersion);
                return;
            }
            if (this.dgvFolderList.RowCount == 0)
            {
                return;
            }
            if (MessageBox.Show("是否确定要对所有文件夹改名？\r\n    1.只修改文件夹名称，不改变文件名称及内容。\r\n    2.对原文件夹进行改名，如果需要保留原文件夹名称，请自行备份。\r\n    3.如果文件夹中有打开的文件，请关闭后再进行改名操作。", SoftwareName, MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                // Each row is captured with its values so that results and errors can be written
                // back to that row.
                List<(string dir, string from, string to, DataGridViewRow r)> listNeedRenames = new();
                foreach (DataGridViewRow r in this.dgvFolderList.Rows)
                {
                    string nameNow = (string)r.Cells[this.colFolderNameNow.Name].Value;
                    string nameNew = (string)r.Cells[this.colFolderNameNew.Name].Value;
                    string dir = (string)r.Cells[this.colFolderDirectory.Name].Value;
                    listNeedRenames.Add((dir, nameNow, nameNew, r));
                }
                //按所在目录倒序改名，先改子文件夹，防止父文件夹改名后子文件夹找不到
                int errorCount = 0;
                // Rows whose name is unchanged are skipped. A child's directory string extends its
                // parent's, so descending order puts it first: C:\a\b comes before C:\a.
                foreach (var (dir, from, to, r) in listNeedRenames
                    .Where(x => x.from != x.to)
                    .OrderByDescending(x => x.dir))
                {
                    string oldPath = Path.Combine(dir, from);
                    try
                    {
                        // RenameDirectory takes only the new name, not a path, so the folder stays
                        // in dir.
                        Microsoft.VisualBasic.FileIO.FileSystem.RenameDirectory(oldPath, to);
                    }
                    catch (Exception ex)
                    {
                        // The batch goes on; the row shows the reason.
                        errorCount++;
                        r.Cells[this.colFolderNameNew.Name].Style.BackColor = Color.Red;
                        r.Cells[this.colFolderNameNew.Name].ToolTipText = ex.Message;
                        continue;
                    }
                    // The current-name cell now holds the new name, so a later preview starts from
                    // it.
                    r.Cells[this.colFolderNameNow.Name].Value = to;
                    // The renamed folder's row and the rows under it get their new paths.
                    string newPath = Path.Combine(dir, to);
                    foreach (DataGridViewRow row in this.dgvFolderList.Rows)
                    {
                        // The full path kept in the tooltip is the key. Matching oldPath plus a
                        // separator keeps C:\ab from matching C:\a.
                        string path = row.Cells[this.colFolderNameNow.Name].ToolTipText;
                        if (path == oldPath || path.StartsWith(oldPath + Path.DirectorySeparatorChar))
                        {
                            // Example: with oldPath C:\a and newPath C:\x, a row at C:\a\b becomes
                            // C:\x\b and its directory cell becomes C:\x.
                            path = newPath + path.Substring(oldPath.Length);
                            row.Cells[this.colFolderNameNow.Name].ToolTipText = path;
                            row.Cells[this.colFolderDirectory.Name].Value = Path.GetDirectoryName(path);
                        }
                    }
                }

                // Failed rows are already marked red, with the error text in their tooltip.
                MessageBox.Show(errorCount == 0 ? "文件夹已经全部改名成功。" : $"有{errorCount}个文件夹改名失败，请查看改名结果。", SoftwareName);
            }
        }

        /// <summary>
        /// 拖拽文件进入
        /// </summary>
        /// <param name="sender">调用对象参数</param>
        /// <param name="e">拖入参数</param>
        private void dgvFolderList_DragEnter(object sender, DragEventArgs e)
        {
            // Only file-system drops are accepted; any other data shows the no-drop cursor.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// 拖拽文件处理
        /// </summary>
        /// <param name="sender">调用对象</param>
        /// <param name="e">参数</param>
        private void dgvFolderList_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetData(DataFormats.FileDrop) is string[] fileOrFolders)
            {
                // Dropped files are discarded, and folders are sorted by path before they are
                // added.
                this.AddFoldersToListView(fileOrFolders.Where(x => Directory.Exists(x)).OrderBy(x => x), true);
                this.RenameFilesForDisplay();
            }
        }

        /// <summary>
        /// 清单文件增加文件菜单点击事件。
        /// </summary>
        /// <param name="sender">调用对象</param>
        /// <param name="e">参数</param>
        private void tsmiFileList_Click(object sender, EventArgs e)
        {
            string filepath = DialogUtils.ShowOpenFileDialog(this.FindForm(), "文件夹清单(*.txt)|*.txt", "请选择文件夹清单", "", null);
            // Nothing happens unless the returned path names an existing file.
            if (File.Exists(filepath))
            {
                List<string> files = new List<string>();
                using (StreamReader sr = new StreamReader(filepath))
                {
                    string? line = null;
                    while ((line = sr.ReadLine()) != null)
                    {
                        // Each line is trimmed, and lines that are not existing folders are
                        // dropped.
                        line = line.Trim();
                        if (Directory.Exists(line))
                        {
                            files.Add(line);
                        }
                    }
                }
                this.AddFoldersToListView(files, true);
                this.RenameFilesForDisplay();
            }
        }

        /// <summary>
        /// 粘帖文件增加文件路径菜单点击事件。
        /// </summary>
        /// <param name="sender">调用对象</param>
        /// <param name="e">参数</param>
        private void tsmiPasteFilePathList_Click(object sender, EventArgs e)
        {
            string text = Clipboard.GetText();
            if (string.IsNullOrEmpty(text))
            {
                return;
            }
            // Each clipboard line keeps only the text before its first tab, comma or semicolon,
            // trimmed; the line C:\a<tab>x<CR> gives C:\a. Only existing folders remain.
            var list = text.Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).Select(x => x.Split('\t', ',', ';')[0]).Select(x => x.Trim()).Where(x => Directory.Exists(x));
            this.AddFoldersToListView(list, true);
            this.RenameFilesForDisplay();
        }

        /// <summary>
        /// Adds each existing folder that is not yet listed, using the full path stored in the
        /// current-name cell's tooltip as the key.
        /// </summary>
        private void AddFoldersToListView(IEnumerable<string> folders, bool userAdded)
        {
            foreach (string folder in folders)
            {
                if (Directory.Exists(folder))
                {
                    var alreadyListed = false;
                    foreach (DataGridViewRow r in this.dgvFolderList.Rows)
                    {
                        if (r.Cells[this.colFolderNameNow.Name].ToolTipText == folder)
                        {
                            alreadyListed = true;
                            break;
                        }
                    }
                    if (!alreadyListed)
                    {
                        this.AddFoldersToListView(folder, userAdded);
                    }
                }
            }
            if (userAdded)
            {
                // For user additions, reruns the subfolder step so the new folders' descendants
                // are listed when the box is checked. Subfolder additions pass false, which stops
                // this from recursing.
                this.chkSubDir_CheckedChanged(null, null);
            }
            if (this.dgvFolderList.Rows.Count > 0)
            {
                // Enabled as soon as any row exists.
                this.btnRename.Enabled = true;
            }
        }

        private void AddFoldersToListView(string folder, bool userAdded)
        {
            DirectoryInfo directoryInfo = new DirectoryInfo(folder);
            // A drive root has no parent folder and cannot be renamed.
            if (directoryInfo.Parent == null)
            {
                return;
            }
            // Cells are the current name, an empty new name, the parent directory and the
            // user-added flag; the full path goes in the tooltip below.
            int rowIndex = this.dgvFolderList.Rows.Add(directoryInfo.Name, string.Empty, directoryInfo.Parent!.FullName, userAdded);
            this.dgvFolderList.Rows[rowIndex].Cells[this.colFolderNameNow.Name].ToolTipText = folder;
        }

        /// <summary>
        /// 包含子文件夹选框处理事件
        /// </summary>
        /// <param name="sender">调用对象</param>
        /// <param name="e">参数</param>
        private void chkSubDir_CheckedChanged(object? sender, EventArgs? e)
        {
            if (this.chkSubDir.Checked)
            {
                List<string> subFolders = new List<string>();
                foreach (DataGridViewRow r in this.dgvFolderList.Rows)
                {
                    object value = r.Cells[this.colUserAddedCol.Name].Value;
                    // Rows flagged false are skipped; a row whose flag is not a bool is treated as
                    // user-added.
                    if (value is bool isUserAdded)
                    {
                        if (!isUserAdded)
                        {
                            continue;
                        }
                    }
                    string dir = (string)r.Cells[this.colFolderDirectory.Name].Value;
                    string folder = (string)r.Cells[this.colFolderNameNow.Name].Value;
                    string folderPath = Path.Combine(dir, folder);
                    if (Directory.Exists(folderPath))
                    {
                        try
                        {
                            // All descendants are collected. A folder whose enumeration throws
                            // contributes no subfolders.
                            string[] subDirs = Directory.GetDirectories(folderPath, "*", System.IO.SearchOption.AllDirectories);
                            subFolders.AddRange(subDirs);
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                // Removes duplicates and sorts by path; AddFoldersToListView also skips paths that
                // are already listed.
                this.AddFoldersToListView(subFolders.Distinct().OrderBy(x => x), false);
                this.RenameFilesForDisplay();
            }
            else
            {
                // Rows are copied to a list first, because removing rows from the live collection
                // while enumerating it would break the loop.
                foreach (DataGridViewRow r in this.dgvFolderList.Rows.Cast<DataGridViewRow>().ToList())
                {
                    object value = r.Cells[this.colUserAddedCol.Name].Value;
                    if (value is bool isUserAdded)
                    {
                        if (!isUserAdded)
                        {
                            // Only subfolder rows are removed; user-added rows stay.
                            this.dgvFolderList.Rows.Remove(r);
                        }
                    }
                }
            }
        }
    }
}
