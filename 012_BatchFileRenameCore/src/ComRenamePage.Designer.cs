namespace BatchFileRenameCore
{
    partial class ComRenamePage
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
            this.panelHeader = new Panel();
            this.lblTitle = new Label();
            this.btnRename = new Button();
            this.panelRight = new Panel();
            this.panelRules = new Panel();
            this.btnAddRenameRule = new Button();
            this.panelLeft = new Panel();
            this.dgvFileList = new DataGridView();
            this.colFileNameNow = new DataGridViewTextBoxColumn();
            this.colFileNameNew = new DataGridViewTextBoxColumn();
            this.colFileDirectory = new DataGridViewTextBoxColumn();
            this.colRenameResult = new DataGridViewTextBoxColumn();
            this.panel1 = new Panel();
            this.btnAddFileMenu = new Button();
            this.btnClearFileList = new Button();
            this.chkSubDir = new CheckBox();
            this.cmsAddFiles = new ContextMenuStrip(this.components);
            this.tsmiSelectFiles = new ToolStripMenuItem();
            this.tsmiSelectFolder = new ToolStripMenuItem();
            this.tsmiPasteFilePathList = new ToolStripMenuItem();
            this.cmsRules = new ContextMenuStrip(this.components);
            this.dlgSelectFiles = new OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)this.dgvFileList).BeginInit();
            this.SuspendLayout();
            // 
            // panelHeader
            // 
            this.panelHeader.BackColor = SystemColors.HotTrack;
            this.panelHeader.Controls.Add(this.btnRename);
            this.panelHeader.Controls.Add(this.lblTitle);
            this.panelHeader.Dock = DockStyle.Top;
            this.panelHeader.Padding = new Padding(4, 5, 4, 5);
            this.panelHeader.Size = new Size(1120, 55);
            this.lblTitle.Dock = DockStyle.Left;
            this.lblTitle.Font = new Font("Microsoft YaHei UI", 13.8F, FontStyle.Bold);
            this.lblTitle.ForeColor = Color.White;
            this.lblTitle.Size = new Size(531, 45);
            this.lblTitle.Text = "文件批量改名";
            this.lblTitle.TextAlign = ContentAlignment.MiddleLeft;
            this.btnRename.Dock = DockStyle.Right;
            this.btnRename.Size = new Size(160, 45);
            this.btnRename.Text = "开始改名";
            this.btnRename.Click += new EventHandler(this.btnRename_Click);
            // 
            // panelRight
            // 
            this.panelRight.Controls.Add(this.panelRules);
            this.panelRight.Controls.Add(this.btnAddRenameRule);
            this.panelRight.Dock = DockStyle.Right;
            this.panelRight.Size = new Size(598, 616);
            this.panelRules.AutoScroll = true;
            this.panelRules.BorderStyle = BorderStyle.FixedSingle;
            this.panelRules.Dock = DockStyle.Fill;
            this.btnAddRenameRule.Dock = DockStyle.Top;
            this.btnAddRenameRule.Height = 40;
            this.btnAddRenameRule.Text = "+ 添加规则";
            this.btnAddRenameRule.Click += new EventHandler(this.btnAddRenameRule_Click);
            // 
            // panelLeft
            // 
            this.panelLeft.Controls.Add(this.dgvFileList);
            this.panelLeft.Controls.Add(this.panel1);
            this.panelLeft.Dock = DockStyle.Fill;
            this.dgvFileList.AllowDrop = true;
            this.dgvFileList.AllowUserToAddRows = false;
            this.dgvFileList.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvFileList.BackgroundColor = Color.White;
            this.dgvFileList.Columns.AddRange(new DataGridViewColumn[] { this.colFileNameNow, this.colFileNameNew, this.colFileDirectory, this.colRenameResult });
            this.dgvFileList.Dock = DockStyle.Fill;
            this.dgvFileList.ReadOnly = true;
            this.dgvFileList.RowHeadersVisible = false;
            this.dgvFileList.DragDrop += new DragEventHandler(this.dgvFileList_DragDrop);
            this.dgvFileList.DragEnter += new DragEventHandler(this.dgvFileList_DragEnter);
            this.colFileNameNow.HeaderText = "原文件名";
            this.colFileNameNow.Name = "colFileNameNow";
            this.colFileNameNew.HeaderText = "改名后新文件名";
            this.colFileNameNew.Name = "colFileNameNew";
            this.colFileDirectory.HeaderText = "文件所在目录";
            this.colFileDirectory.Name = "colFileDirectory";
            this.colRenameResult.HeaderText = "改名结果";
            this.colRenameResult.Name = "colRenameResult";
            this.panel1.Controls.Add(this.chkSubDir);
            this.panel1.Controls.Add(this.btnClearFileList);
            this.panel1.Controls.Add(this.btnAddFileMenu);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Height = 43;
            this.btnAddFileMenu.Dock = DockStyle.Left;
            this.btnAddFileMenu.Width = 140;
            this.btnAddFileMenu.Text = "+ 添加文件";
            this.btnAddFileMenu.Click += new EventHandler(this.btnAddFileMenu_Click);
            this.btnClearFileList.Dock = DockStyle.Left;
            this.btnClearFileList.Width = 140;
            this.btnClearFileList.Text = "- 清空列表";
            this.btnClearFileList.Click += new EventHandler(this.btnClearFileList_Click);
            this.chkSubDir.Dock = DockStyle.Left;
            this.chkSubDir.Padding = new Padding(10, 0, 0, 0);
            this.chkSubDir.Width = 160;
            this.chkSubDir.Text = "包含子文件夹";
            // 
            // cmsAddFiles
            // 
            this.cmsAddFiles.Items.AddRange(new ToolStripItem[] { this.tsmiSelectFiles, this.tsmiSelectFolder, this.tsmiPasteFilePathList });
            this.tsmiSelectFiles.Text = "选择文件";
            this.tsmiSelectFiles.Click += new EventHandler(this.tsmiSelectFiles_Click);
            this.tsmiSelectFolder.Text = "选择文件夹中的文件";
            this.tsmiSelectFolder.Click += new EventHandler(this.tsmiSelectFolder_Click);
            this.tsmiPasteFilePathList.Text = "粘贴文件路径";
            this.tsmiPasteFilePathList.Click += new EventHandler(this.tsmiPasteFilePathList_Click);
            this.dlgSelectFiles.Multiselect = true;
            // 
            // ComRenamePage
            // 
            this.BackColor = Color.White;
            this.Controls.Add(this.panelLeft);
            this.Controls.Add(this.panelRight);
            this.Controls.Add(this.panelHeader);
            this.Font = new Font("微软雅黑", 10.8F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.Name = "ComRenamePage";
            this.Size = new Size(1120, 679);
            ((System.ComponentModel.ISupportInitialize)this.dgvFileList).EndInit();
            this.ResumeLayout(false);
        }

        private Panel panelHeader;
        private Label lblTitle;
        private Button btnRename;
        private Panel panelRight;
        private Panel panelRules;
        private Button btnAddRenameRule;
        private Panel panelLeft;
        private DataGridView dgvFileList;
        private DataGridViewTextBoxColumn colFileNameNow;
        private DataGridViewTextBoxColumn colFileNameNew;
        private DataGridViewTextBoxColumn colFileDirectory;
        private DataGridViewTextBoxColumn colRenameResult;
        private Panel panel1;
        private Button btnAddFileMenu;
        private Button btnClearFileList;
        private CheckBox chkSubDir;
        private ContextMenuStrip cmsAddFiles;
        private ToolStripMenuItem tsmiSelectFiles;
        private ToolStripMenuItem tsmiSelectFolder;
        private ToolStripMenuItem tsmiPasteFilePathList;
        private ContextMenuStrip cmsRules;
        private OpenFileDialog dlgSelectFiles;
    }
}
