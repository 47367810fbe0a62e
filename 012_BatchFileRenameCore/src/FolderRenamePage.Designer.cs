namespace BatchFileRenameCore
{
    partial class FolderRenamePage
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle headerCellStyle = new DataGridViewCellStyle();
            this.panelRight = new Panel();
            this.panelRules = new Panel();
            this.panel4 = new Panel();
            this.btnAddRenameRule = new Button();
            this.btnRename = new Button();
            this.panelLeft = new Panel();
            this.dgvFolderList = new DataGridView();
            this.colFolderNameNow = new DataGridViewTextBoxColumn();
            this.colFolderNameNew = new DataGridViewTextBoxColumn();
            this.colFolderDirectory = new DataGridViewTextBoxColumn();
            this.colUserAddedCol = new DataGridViewTextBoxColumn();
            this.cmsAddFolders = new ContextMenuStrip(this.components);
            this.tsmiSelectFolder = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.tsmiFileList = new ToolStripMenuItem();
            this.tsmiPasteFilePathList = new ToolStripMenuItem();
            this.panel1 = new Panel();
            this.chkSubDir = new CheckBox();
            this.btnClearFileList = new Button();
            this.btnAddFolderMenu = new Button();
            this.cmsRules = new ContextMenuStrip(this.components);
            this.tsmiSameName = new ToolStripMenuItem();
            this.tsmiFreeRename = new ToolStripMenuItem();
            this.tsmiAddNo = new ToolStripMenuItem();
            this.tsmiReplaceString = new ToolStripMenuItem();
            this.tsmiReplaceString2 = new ToolStripMenuItem();
            this.tsmiInsertString = new ToolStripMenuItem();
            this.tsmiInsertString2 = new ToolStripMenuItem();
            this.tsmiInsertDateTime = new ToolStripMenuItem();
            this.tsmiSubString = new ToolStripMenuItem();
            this.tsmiDeleteString = new ToolStripMenuItem();
            this.tsmiChangeCase = new ToolStripMenuItem();
            this.dlgSelectFiles = new OpenFileDialog();
            this.fbdSelectFolder = new FolderBrowserDialog();
            this.panelHeader = new Panel();
            this.lblTitle = new Label();
            this.panelBody = new Panel();
            this.panelRight.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panelLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.dgvFolderList).BeginInit();
            this.cmsAddFolders.SuspendLayout();
            this.panel1.SuspendLayout();
            this.cmsRules.SuspendLayout();
            this.panelHeader.SuspendLayout();
            this.panelBody.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelRight
            // 
            this.panelRight.Controls.Add(this.panelRules);
            this.panelRight.Controls.Add(this.panel4);
            this.panelRight.Dock = DockStyle.Right;
            this.panelRight.Location = new Point(519, 4);
            this.panelRight.Margin = new Padding(3, 4, 3, 4);
            this.panelRight.Name = "panelRight";
            this.panelRight.Padding = new Padding(6, 0, 6, 0);
            this.panelRight.Size = new Size(598, 616);
            this.panelRight.TabIndex = 1;
            // 
            // panelRules
            // 
            this.panelRules.AutoScroll = true;
            this.panelRules.BorderStyle = BorderStyle.FixedSingle;
            this.panelRules.Dock = DockStyle.Fill;
            this.panelRules.Font = new Font("微软雅黑", 10.8F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.panelRules.Location = new Point(6, 43);
            this.panelRules.Margin = new Padding(3, 4, 3, 4);
            this.panelRules.Name = "panelRules";
            this.panelRules.Padding = new Padding(3, 4, 3, 4);
            this.panelRules.Size = new Size(586, 573);
            this.panelRules.TabIndex = 1;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.btnAddRenameRule);
            this.panel4.Dock = DockStyle.Top;
            this.panel4.Font = new Font("微软雅黑", 10.8F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.panel4.Location = new Point(6, 0);
            this.panel4.Margin = new Padding(4, 5, 4, 5);
            this.panel4.Name = "panel4";
            this.panel4.Padding = new Padding(10, 3, 10, 3);
            this.panel4.Size = new Size(586, 43);
            this.panel4.TabIndex = 0;
            // 
            // btnAddRenameRule
            // 
            this.btnAddRenameRule.Dock = DockStyle.Left;
            this.btnAddRenameRule.Location = new Point(10, 3);
            this.btnAddRenameRule.Margin = new Padding(4, 5, 4, 5);
            this.btnAddRenameRule.Name = "btnAddRenameRule";
            this.btnAddRenameRule.Size = new Size(152, 37);
            this.btnAddRenameRule.TabIndex = 0;
            this.btnAddRenameRule.Text = "+ 添加规则";
            this.btnAddRenameRule.UseVisualStyleBackColor = true;
            this.btnAddRenameRule.Click += new EventHandler(this.btnAddRenameRule_Click);
            // 
            // btnRename
            // 
            this.btnRename.BackColor = SystemColors.Control;
            this.btnRename.Dock = DockStyle.Right;
            this.btnRename.Location = new Point(945, 5);
            this.btnRename.Margin = new Padding(4, 5, 4, 5);
            this.btnRename.Name = "btnRename";
            this.btnRename.Size = new Size(171, 45);
            this.btnRename.TabIndex = 1;
            this.btnRename.Text = "开始改名";
            this.btnRename.UseVisualStyleBackColor = false;
            this.btnRename.Click += new EventHandler(this.btnRename_Click);
            // 
            // panelLeft
            // 
            this.panelLeft.Controls.Add(this.dgvFolderList);
            this.panelLeft.Controls.Add(this.panel1);
            this.panelLeft.Dock = DockStyle.Fill;
            this.panelLeft.Location = new Point(3, 4);
            this.panelLeft.Margin = new Padding(3, 4, 3, 4);
            this.panelLeft.Name = "panelLeft";
            this.panelLeft.Padding = new Padding(6, 0, 6, 0);
            this.panelLeft.Size = new Size(516, 616);
            this.panelLeft.TabIndex = 2;
            // 
            // dgvFolderList
            // 
            this.dgvFolderList.AllowDrop = true;
            this.dgvFolderList.AllowUserToAddRows = false;
            this.dgvFolderList.AllowUserToDeleteRows = false;
            this.dgvFolderList.AllowUserToResizeRows = false;
            this.dgvFolderList.BackgroundColor = Color.White;
            headerCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            headerCellStyle.BackColor = SystemColors.Control;
            headerCellStyle.Font = new Font("微软雅黑", 10.8F, FontStyle.Regular, GraphicsUnit.Point, 134);
            headerCellStyle.ForeColor = SystemColors.WindowText;
            headerCellStyle.SelectionBackColor = SystemColors.Highlight;
            headerCellStyle.SelectionForeColor = SystemColors.HighlightText;
            headerCellStyle.WrapMode = DataGridViewTriState.True;
            this.dgvFolderList.ColumnHeadersDefaultCellStyle = headerCellStyle;
            this.dgvFolderList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvFolderList.Columns.AddRange(new DataGridViewColumn[] { this.colFolderNameNow, this.colFolderNameNew, this.colFolderDirectory, this.colUserAddedCol });
            this.dgvFolderList.ContextMenuStrip = this.cmsAddFolders;
            this.dgvFolderList.Dock = DockStyle.Fill;
            this.dgvFolderList.Location = new Point(6, 43);
            this.dgvFolderList.Margin = new Padding(4, 5, 4, 5);
            this.dgvFolderList.Name = "dgvFolderList";
            this.dgvFolderList.RowHeadersVisible = false;
            this.dgvFolderList.RowHeadersWidth = 10;
            this.dgvFolderList.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvFolderList.RowTemplate.Height = 23;
            this.dgvFolderList.Size = new Size(504, 573);
            this.dgvFolderList.TabIndex = 0;
            this.dgvFolderList.DragDrop += new DragEventHandler(this.dgvFolderList_DragDrop);
            this.dgvFolderList.DragEnter += new DragEventHandler(this.dgvFolderList_DragEnter);
            // 
            // colFolderNameNow
            // 
            this.colFolderNameNow.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colFolderNameNow.HeaderText = "原文件夹名";
            this.colFolderNameNow.MinimumWidth = 6;
            this.colFolderNameNow.Name = "colFolderNameNow";
            this.colFolderNameNow.ReadOnly = true;
            // 
            // colFolderNameNew
            // 
            this.colFolderNameNew.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colFolderNameNew.HeaderText = "改名后新文件夹名";
            this.colFolderNameNew.MinimumWidth = 6;
            this.colFolderNameNew.Name = "colFolderNameNew";
            this.colFolderNameNew.ReadOnly = true;
            this.colFolderNameNew.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // colFolderDirectory
            // 
            this.colFolderDirectory.HeaderText = "文件夹所在目录";
            this.colFolderDirectory.MinimumWidth = 6;
            this.colFolderDirectory.Name = "colFolderDirectory";
            this.colFolderDirectory.ReadOnly = true;
            this.colFolderDirectory.Visible = false;
            this.colFolderDirectory.Width = 125;
            // 
            // colUserAddedCol
            // 
            this.colUserAddedCol.HeaderText = "用户选择列";
            this.colUserAddedCol.MinimumWidth = 6;
            this.colUserAddedCol.Name = "colUserAddedCol";
            this.colUserAddedCol.Visible = false;
            this.colUserAddedCol.Width = 125;
            // 
            // cmsAddFolders
            // 
            this.cmsAddFolders.Font = new Font("Microsoft YaHei UI", 10.8F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.cmsAddFolders.ImageScalingSize = new Size(20, 20);
            this.cmsAddFolders.Items.AddRange(new ToolStripItem[] { this.tsmiSelectFolder, this.toolStripSeparator1, this.tsmiFileList, this.tsmiPasteFilePathList });
            this.cmsAddFolders.Name = "cmsAddFiles";
            this.cmsAddFolders.Size = new Size(243, 94);
            // 
            // tsmiSelectFolder
            // 
            this.tsmiSelectFolder.Name = "tsmiSelectFolder";
            this.tsmiSelectFolder.Size = new Size(242, 28);
            this.tsmiSelectFolder.Text = "选择文件夹";
            this.tsmiSelectFolder.Click += new EventHandler(this.tsmiSelectFolder_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(239, 6);
            // 
            // tsmiFileList
            // 
            this.tsmiFileList.Name = "tsmiFileList";
            this.tsmiFileList.Size = new Size(242, 28);
            this.tsmiFileList.Text = "选择文件夹清单文件";
            this.tsmiFileList.Click += new EventHandler(this.tsmiFileList_Click);
            // 
            // tsmiPasteFilePathList
            // 
            this.tsmiPasteFilePathList.Name = "tsmiPasteFilePathList";
            this.tsmiPasteFilePathList.Size = new Size(242, 28);
            this.tsmiPasteFilePathList.Text = "粘贴文件夹路径";
            this.tsmiPasteFilePathList.Click += new EventHandler(this.tsmiPasteFilePathList_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.chkSubDir);
            this.panel1.Controls.Add(this.btnClearFileList);
            this.panel1.Controls.Add(this.btnAddFolderMenu);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Font = new Font("微软雅黑", 10.8F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.panel1.Location = new Point(6, 0);
            this.panel1.Margin = new Padding(3, 4, 3, 4);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new Padding(3);
            this.panel1.Size = new Size(504, 43);
            this.panel1.TabIndex = 1;
            // 
            // chkSubDir
            // 
            this.chkSubDir.AutoSize = true;
            this.chkSubDir.Checked = true;
            this.chkSubDir.CheckState = CheckState.Checked;
            this.chkSubDir.Dock = DockStyle.Right;
            this.chkSubDir.Location = new Point(361, 3);
            this.chkSubDir.Name = "chkSubDir";
            this.chkSubDir.Size = new Size(140, 37);
            this.chkSubDir.TabIndex = 3;
            this.chkSubDir.Text = "包含子文件夹";
            this.chkSubDir.UseVisualStyleBackColor = true;
            this.chkSubDir.CheckedChanged += new EventHandler(this.chkSubDir_CheckedChanged);
            // 
            // btnClearFileList
            // 
            this.btnClearFileList.Dock = DockStyle.Left;
            this.btnClearFileList.Font = new Font("微软雅黑", 10.8F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.btnClearFileList.Location = new Point(165, 3);
            this.btnClearFileList.Margin = new Padding(4, 5, 4, 5);
            this.btnClearFileList.Name = "btnClearFileList";
            this.btnClearFileList.Size = new Size(152, 37);
            this.btnClearFileList.TabIndex = 2;
            this.btnClearFileList.Text = "- 清空列表";
            this.btnClearFileList.UseVisualStyleBackColor = true;
            this.btnClearFileList.Click += new EventHandler(this.btnClearFileList_Click);
            // 
            // btnAddFolderMenu
            // 
            this.btnAddFolderMenu.Dock = DockStyle.Left;
            this.btnAddFolderMenu.Location = new Point(3, 3);
            this.btnAddFolderMenu.Margin = new Padding(4, 5, 4, 5);
            this.btnAddFolderMenu.Name = "btnAddFolderMenu";
            this.btnAddFolderMenu.Size = new Size(162, 37);
            this.btnAddFolderMenu.TabIndex = 1;
            this.btnAddFolderMenu.Text = "+ 添加文件夹";
            this.btnAddFolderMenu.UseVisualStyleBackColor = true;
            this.btnAddFolderMenu.Click += new EventHandler(this.btnAddFolderMenu_Click);
            // 
            // cmsRules
            // 
            this.cmsRules.Font = new Font("Microsoft YaHei UI", 10.8F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.cmsRules.ImageScalingSize = new Size(20, 20);
            this.cmsRules.Items.AddRange(new ToolStripItem[] { this.tsmiSameName, this.tsmiFreeRename, this.tsmiAddNo, this.tsmiReplaceString, this.tsmiReplaceString2, this.tsmiInsertString, this.tsmiInsertString2, this.tsmiInsertDateTime, this.tsmiSubString, this.tsmiDeleteString, this.tsmiChangeCase });
            this.cmsRules.Name = "cmsRules";
            this.cmsRules.Size = new Size(255, 340);
            // 
            // tsmiSameName
            // 
            this.tsmiSameName.Name = "tsmiSameName";
            this.tsmiSameName.Size = new Size(254, 28);
            this.tsmiSameName.Text = "统一名称";
            // 
            // tsmiFreeRename
            // 
            this.tsmiFreeRename.Name = "tsmiFreeRename";
            this.tsmiFreeRename.Size = new Size(254, 28);
            this.tsmiFreeRename.Text = "自由改名";
            // 
            // tsmiAddNo
            // 
            this.tsmiAddNo.Name = "tsmiAddNo";
            this.tsmiAddNo.Size = new Size(254, 28);
            this.tsmiAddNo.Text = "添加编号";
            // 
            // tsmiReplaceString
            // 
            this.tsmiReplaceString.Font = new Font("微软雅黑", 10.8F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.tsmiReplaceString.Name = "tsmiReplaceString";
            this.tsmiReplaceString.Size = new Size(254, 28);
            this.tsmiReplaceString.Text = "替换字符";
            // 
            // tsmiReplaceString2
            // 
            this.tsmiReplaceString2.Name = "tsmiReplaceString2";
            this.tsmiReplaceString2.Size = new Size(254, 28);
            this.tsmiReplaceString2.Text = "批量替换字符";
            // 
            // tsmiInsertString
            // 
            this.tsmiInsertString.Name = "tsmiInsertString";
            this.tsmiInsertString.Size = new Size(254, 28);
            this.tsmiInsertString.Text = "插入字符";
            // 
            // tsmiInsertString2
            // 
            this.tsmiInsertString2.Name = "tsmiInsertString2";
            this.tsmiInsertString2.Size = new Size(254, 28);
            this.tsmiInsertString2.Text = "插入字符(各文件独立)";
            // 
            // tsmiInsertDateTime
            // 
            this.tsmiInsertDateTime.Name = "tsmiInsertDateTime";
            this.tsmiInsertDateTime.Size = new Size(254, 28);
            this.tsmiInsertDateTime.Text = "插入日期";
            // 
            // tsmiSubString
            // 
            this.tsmiSubString.Name = "tsmiSubString";
            this.tsmiSubString.Size = new Size(254, 28);
            this.tsmiSubString.Text = "截取字符";
            // 
            // tsmiDeleteString
            // 
            this.tsmiDeleteString.Name = "tsmiDeleteString";
            this.tsmiDeleteString.Size = new Size(254, 28);
            this.tsmiDeleteString.Text = "删除字符";
            // 
            // tsmiChangeCase
            // 
            this.tsmiChangeCase.Name = "tsmiChangeCase";
            this.tsmiChangeCase.Size = new Size(254, 28);
            this.tsmiChangeCase.Text = "修改大小写";
            // 
            // dlgSelectFiles
            // 
            this.dlgSelectFiles.DefaultExt = "*.*";
            this.dlgSelectFiles.Multiselect = true;
            // 
            // fbdSelectFolder
            // 
            this.fbdSelectFolder.ShowNewFolderButton = false;
            // 
            // panelHeader
            // 
            this.panelHeader.BackColor = SystemColors.HotTrack;
            this.panelHeader.Controls.Add(this.btnRename);
            this.panelHeader.Controls.Add(this.lblTitle);
            this.panelHeader.Dock = DockStyle.Top;
            this.panelHeader.Location = new Point(0, 0);
            this.panelHeader.Name = "panelHeader";
            this.panelHeader.Padding = new Padding(4, 5, 4, 5);
            this.panelHeader.Size = new Size(1120, 55);
            this.panelHeader.TabIndex = 3;
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = Color.Transparent;
            this.lblTitle.Dock = DockStyle.Left;
            this.lblTitle.Font = new Font("Microsoft YaHei UI", 13.8F, FontStyle.Bold);
            this.lblTitle.ForeColor = Color.White;
            this.lblTitle.Location = new Point(4, 5);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(531, 45);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "文件夹批量改名";
            this.lblTitle.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // panelBody
            // 
            this.panelBody.AutoScroll = true;
            this.panelBody.Controls.Add(this.panelLeft);
            this.panelBody.Controls.Add(this.panelRight);
            this.panelBody.Dock = DockStyle.Fill;
            this.panelBody.Location = new Point(0, 55);
            this.panelBody.Margin = new Padding(3, 4, 3, 4);
            this.panelBody.Name = "panelBody";
            this.panelBody.Padding = new Padding(3, 4, 3, 4);
            this.panelBody.Size = new Size(1120, 624);
            this.panelBody.TabIndex = 4;
            // 
            // FolderRenamePage
            // 
            this.AutoScaleDimensions = new SizeF(120F, 120F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.White;
            this.Controls.Add(this.panelBody);
            this.Controls.Add(this.panelHeader);
            this.Font = new Font("微软雅黑", 10.8F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.Name = "FolderRenamePage";
            this.Size = new Size(1120, 679);
            this.panelRight.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panelLeft.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.dgvFolderList).EndInit();
            this.cmsAddFolders.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.cmsRules.ResumeLayout(false);
            this.panelHeader.ResumeLayout(false);
            this.panelBody.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private Panel panelRight;
        private Panel panelLeft;
        private DataGridView dgvFolderList;
        private Panel panel4;
        private Button btnAddRenameRule;
        private Button btnRename;
        private Panel panel1;
        private Button btnAddFolderMenu;
        private Button btnClearFileList;
        private ContextMenuStrip cmsRules;
        private ToolStripMenuItem tsmiSameName;
        private ToolStripMenuItem tsmiAddNo;
        private ToolStripMenuItem tsmiReplaceString;
        private ToolStripMenuItem tsmiInsertString;
        private ToolStripMenuItem tsmiInsertDateTime;
        private ToolStripMenuItem tsmiSubString;
        private ToolStripMenuItem tsmiDeleteString;
        private ToolStripMenuItem tsmiChangeCase;
        private OpenFileDialog dlgSelectFiles;
        private Panel panelRules;
        private ContextMenuStrip cmsAddFolders;
        private ToolStripMenuItem tsmiSelectFolder;
        private FolderBrowserDialog fbdSelectFolder;
        private Panel panelHeader;
        private Label lblTitle;
        private Panel panelBody;
        private ToolStripMenuItem tsmiReplaceString2;
        private ToolStripMenuItem tsmiInsertString2;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem tsmiFileList;
        private ToolStripMenuItem tsmiPasteFilePathList;
        private ToolStripMenuItem tsmiFreeRename;
        private CheckBox chkSubDir;
        private DataGridViewTextBoxColumn colFolderNameNow;
        private DataGridViewTextBoxColumn colFolderNameNew;
        private DataGridViewTextBoxColumn colFolderDirectory;
        private DataGridViewTextBoxColumn colUserAddedCol;
    }
}
