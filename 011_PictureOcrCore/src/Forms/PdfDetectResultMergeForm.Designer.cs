
namespace PictureOcrCore.Forms;

partial class PdfDetectResultMergeForm
{
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
        this.paneBody = new Panel();
        this.dgvFileList = new DataGridView();
        this.colFullPath = new DataGridViewTextBoxColumn();
        this.colFileName = new DataGridViewTextBoxColumn();
        this.colCreateDateTime = new DataGridViewTextBoxColumn();
        this.colModifyDateTime = new DataGridViewTextBoxColumn();
        this.colFileSize = new DataGridViewTextBoxColumn();
        this.cmsForDgvFileList = new ContextMenuStrip(this.components);
        this.tsmiOpenFile = new ToolStripMenuItem();
        this.tsmiOpenFileFolder = new ToolStripMenuItem();
        this.toolStripSeparator5 = new ToolStripSeparator();
        this.tsmiCopyFileName = new ToolStripMenuItem();
        this.tsmiCopyFile = new ToolStripMenuItem();
        this.toolStrip1 = new ToolStrip();
        this.toolStripDropDownButton1 = new ToolStripDropDownButton();
        this.tsmiSelectFiles = new ToolStripMenuItem();
        this.tsmiSelectFolder = new ToolStripMenuItem();
        this.toolStripSeparator2 = new ToolStripSeparator();
        this.tsmiOpenFileList = new ToolStripMenuItem();
        this.tsmiPasteFileList = new ToolStripMenuItem();
        this.toolStripSeparator1 = new ToolStripSeparator();
        this.tsbRemoveSelectedFiles = new ToolStripButton();
        this.tsbClearAllFiles = new ToolStripButton();
        this.panelHeader = new Panel();
        this.btnExec = new AntdUI.Button();
        this.lblTitle = new Label();
        this.paneBody.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.dgvFileList)).BeginInit();
        this.cmsForDgvFileList.SuspendLayout();
        this.toolStrip1.SuspendLayout();
        this.panelHeader.SuspendLayout();
        this.SuspendLayout();
        // 
        // paneBody
        // 
        this.paneBody.Controls.Add(this.dgvFileList);
        this.paneBody.Controls.Add(this.toolStrip1);
        this.paneBody.Dock = DockStyle.Fill;
        this.paneBody.Location = new Point(0, 57);
        this.paneBody.Name = "paneBody";
        this.paneBody.Padding = new Padding(3, 0, 3, 3);
        this.paneBody.Size = new Size(835, 503);
        this.paneBody.TabIndex = 26;
        // 
        // dgvFileList
        // 
        this.dgvFileList.AllowDrop = true;
        this.dgvFileList.AllowUserToAddRows = false;
        this.dgvFileList.AllowUserToDeleteRows = false;
        this.dgvFileList.AllowUserToResizeRows = false;
        this.dgvFileList.BackgroundColor = Color.Ivory;
        dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleCenter;
        dataGridViewCellStyle4.BackColor = SystemColors.Control;
        dataGridViewCellStyle4.Font = new Font("Microsoft YaHei UI", 10.8F, FontStyle.Regular, GraphicsUnit.Point, 134);
        dataGridViewCellStyle4.ForeColor = SystemColors.WindowText;
        dataGridViewCellStyle4.SelectionBackColor = SystemColors.Highlight;
        dataGridViewCellStyle4.SelectionForeColor = SystemColors.HighlightText;
        dataGridViewCellStyle4.WrapMode = DataGridViewTriState.True;
        this.dgvFileList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
        this.dgvFileList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.dgvFileList.Columns.AddRange(this.colFullPath, this.colFileName, this.colCreateDateTime, this.colModifyDateTime, this.colFileSize);
        this.dgvFileList.ContextMenuStrip = this.cmsForDgvFileList;
        this.dgvFileList.Dock = DockStyle.Fill;
        this.dgvFileList.Location = new Point(3, 40);
        this.dgvFileList.Name = "dgvFileList";
        this.dgvFileList.ReadOnly = true;
        this.dgvFileList.RowHeadersWidth = 25;
        this.dgvFileList.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
        this.dgvFileList.Size = new Size(829, 460);
        this.dgvFileList.TabIndex = 1;
        this.dgvFileList.RowsAdded += this.dgvFileList_RowsAdded;
        this.dgvFileList.RowsRemoved += this.dgvFileList_RowsRemoved;
        this.dgvFileList.DragDrop += this.dgvFileList_DragDrop;
        this.dgvFileList.DragEnter += this.dgvFileList_DragEnter;
        // 
        // colFullPath
        // 
        this.colFullPath.DataPropertyName = "全路径";
        this.colFullPath.HeaderText = "全路径";
        this.colFullPath.MinimumWidth = 6;
        this.colFullPath.Name = "colFullPath";
        this.colFullPath.ReadOnly = true;
        this.colFullPath.Visible = false;
        this.colFullPath.Width = 125;
        // 
        // colFileName
        // 
        this.colFileName.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
        this.colFileName.DataPropertyName = "文件名称";
        dataGridViewCellStyle5.BackColor = Color.FromArgb(192, 255, 255);
        this.colFileName.DefaultCellStyle = dataGridViewCellStyle5;
        this.colFileName.HeaderText = "文件名称";
        this.colFileName.MinimumWidth = 200;
        this.colFileName.Name = "colFileName";
        this.colFileName.ReadOnly = true;
        this.colFileName.Width = 200;
        // 
        // colCreateDateTime
        // 
        this.colCreateDateTime.DataPropertyName = "系统创建时间";
        this.colCreateDateTime.HeaderText = "创建时间";
        this.colCreateDateTime.MinimumWidth = 6;
        this.colCreateDateTime.Name = "colCreateDateTime";
        this.colCreateDateTime.ReadOnly = true;
        this.colCreateDateTime.Width = 200;
        // 
        // colModifyDateTime
        // 
        this.colModifyDateTime.DataPropertyName = "系统最后修改时间";
        this.colModifyDateTime.HeaderText = "最后修改时间";
        this.colModifyDateTime.MinimumWidth = 6;
        this.colModifyDateTime.Name = "colModifyDateTime";
        this.colModifyDateTime.ReadOnly = true;
        this.colModifyDateTime.Width = 200;
        // 
        // colFileSize
        // 
        this.colFileSize.DataPropertyName = "文件大小";
        dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleRight;
        this.colFileSize.DefaultCellStyle = dataGridViewCellStyle6;
        this.colFileSize.HeaderText = "文件大小";
        this.colFileSize.MinimumWidth = 6;
        this.colFileSize.Name = "colFileSize";
        this.colFileSize.ReadOnly = true;
        this.colFileSize.Width = 125;
        // 
        // cmsForDgvFileList
        // 
        this.cmsForDgvFileList.Font = new Font("Microsoft YaHei UI", 10.8F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.cmsForDgvFileList.ImageScalingSize = new Size(20, 20);
        this.cmsForDgvFileList.Items.AddRange(new ToolStripItem[] { this.tsmiOpenFile, this.tsmiOpenFileFolder, this.toolStripSeparator5, this.tsmiCopyFileName, this.tsmiCopyFile });
        this.cmsForDgvFileList.Name = "cmsForDgvFileList";
        this.cmsForDgvFileList.Size = new Size(210, 106);
        // 
        // tsmiOpenFile
        // 
        this.tsmiOpenFile.Name = "tsmiOpenFile";
        this.tsmiOpenFile.ShortcutKeys = Keys.Control | Keys.O;
        this.tsmiOpenFile.Size = new Size(209, 24);
        this.tsmiOpenFile.Text = "打开文件";
        this.tsmiOpenFile.Click += this.tsmiOpenFile_Click;
        // 
        // tsmiOpenFileFolder
        // 
        this.tsmiOpenFileFolder.Name = "tsmiOpenFileFolder";
        this.tsmiOpenFileFolder.Size = new Size(209, 24);
        this.tsmiOpenFileFolder.Text = "打开文件路径";
        this.tsmiOpenFileFolder.Click += this.tsmiOpenFileFolder_Click;
        // 
        // toolStripSeparator5
        // 
        this.toolStripSeparator5.Name = "toolStripSeparator5";
        this.toolStripSeparator5.Size = new Size(206, 6);
        // 
        // tsmiCopyFileName
        // 
        this.tsmiCopyFileName.Name = "tsmiCopyFileName";
        this.tsmiCopyFileName.ShortcutKeys = Keys.Control | Keys.C;
        this.tsmiCopyFileName.Size = new Size(209, 24);
        this.tsmiCopyFileName.Text = "复制文件名";
        this.tsmiCopyFileName.Click += this.tsmiCopyFileName_Click;
        // 
        // tsmiCopyFile
        // 
        this.tsmiCopyFile.Name = "tsmiCopyFile";
        this.tsmiCopyFile.ShortcutKeys = Keys.Control | Keys.F;
        this.tsmiCopyFile.Size = new Size(209, 24);
        this.tsmiCopyFile.Text = "复制文件";
        this.tsmiCopyFile.Click += this.tsmiCopyFile_Click;
        // 
        // toolStrip1
        // 
        this.toolStrip1.Font = new Font("Microsoft YaHei UI", 10.8F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
        this.toolStrip1.ImageScalingSize = new Size(20, 20);
        this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.toolStripDropDownButton1, this.toolStripSeparator1, this.tsbRemoveSelectedFiles, this.tsbClearAllFiles });
        this.toolStrip1.Location = new Point(3, 0);
        this.toolStrip1.MinimumSize = new Size(200, 40);
        this.toolStrip1.Name = "toolStrip1";
        this.toolStrip1.Size = new Size(829, 40);
        this.toolStrip1.TabIndex = 0;
        this.toolStrip1.Text = "toolStrip1";
        // 
        // toolStripDropDownButton1
        // 
        this.toolStripDropDownButton1.DropDownItems.AddRange(new ToolStripItem[] { this.tsmiSelectFiles, this.tsmiSelectFolder, this.toolStripSeparator2, this.tsmiOpenFileList, this.tsmiPasteFileList });
        this.toolStripDropDownButton1.ImageTransparentColor = Color.Magenta;
        this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
        this.toolStripDropDownButton1.Size = new Size(82, 37);
        this.toolStripDropDownButton1.Text = "添加文件";
        // 
        // tsmiSelectFiles
        // 
        this.tsmiSelectFiles.Name = "tsmiSelectFiles";
        this.tsmiSelectFiles.Size = new Size(198, 24);
        this.tsmiSelectFiles.Text = "选择文件";
        this.tsmiSelectFiles.Click += this.tsmiSelectFiles_Click;
        // 
        // tsmiSelectFolder
        // 
        this.tsmiSelectFolder.Name = "tsmiSelectFolder";
        this.tsmiSelectFolder.Size = new Size(198, 24);
        this.tsmiSelectFolder.Text = "选择文件夹";
        this.tsmiSelectFolder.Click += this.tsmiSelectFolder_Click;
        // 
        // toolStripSeparator2
        // 
        this.toolStripSeparator2.Name = "toolStripSeparator2";
        this.toolStripSeparator2.Size = new Size(195, 6);
        // 
        // tsmiOpenFileList
        // 
        this.tsmiOpenFileList.Name = "tsmiOpenFileList";
        this.tsmiOpenFileList.Size = new Size(198, 24);
        this.tsmiOpenFileList.Text = "选择文件清单文件";
        this.tsmiOpenFileList.Click += this.tsmiOpenFileList_Click;
        // 
        // tsmiPasteFileList
        // 
        this.tsmiPasteFileList.Name = "tsmiPasteFileList";
        this.tsmiPasteFileList.Size = new Size(198, 24);
        this.tsmiPasteFileList.Text = "粘贴文件清单";
        this.tsmiPasteFileList.Click += this.tsmiPasteFileList_Click;
        // 
        // toolStripSeparator1
        // 
        this.toolStripSeparator1.Name = "toolStripSeparator1";
        this.toolStripSeparator1.Size = new Size(6, 40);
        // 
        // tsbRemoveSelectedFiles
        // 
        this.tsbRemoveSelectedFiles.ImageTransparentColor = Color.Magenta;
        this.tsbRemoveSelectedFiles.Name = "tsbRemoveSelectedFiles";
        this.tsbRemoveSelectedFiles.Size = new Size(103, 37);
        this.tsbRemoveSelectedFiles.Text = "移除选中文件";
        this.tsbRemoveSelectedFiles.Click += this.tsbRemoveSelectedFiles_Click;
        // 
        // tsbClearAllFiles
        // 
        this.tsbClearAllFiles.DisplayStyle = ToolStripItemDisplayStyle.Text;
        this.tsbClearAllFiles.ImageTransparentColor = Color.Magenta;
        this.tsbClearAllFiles.Name = "tsbClearAllFiles";
        this.tsbClearAllFiles.Size = new Size(43, 37);
        this.tsbClearAllFiles.Text = "清空";
        this.tsbClearAllFiles.Click += this.tsbClearAllFiles_Click;
        // 
        // panelHeader
        // 
        this.panelHeader.BackColor = SystemColors.HotTrack;
        this.panelHeader.Controls.Add(this.btnExec);
        this.panelHeader.Controls.Add(this.lblTitle);
        this.panelHeader.Dock = DockStyle.Top;
        this.panelHeader.Location = new Point(0, 0);
        this.panelHeader.Name = "panelHeader";
        this.panelHeader.Padding = new Padding(4, 5, 4, 5);
        this.panelHeader.Size = new Size(835, 57);
        this.panelHeader.TabIndex = 25;
        // 
        // btnExec
        // 
        this.btnExec.Dock = DockStyle.Right;
        this.btnExec.IconRatio = 0.9F;
        this.btnExec.Location = new Point(659, 5);
        this.btnExec.Name = "btnExec";
        this.btnExec.Size = new Size(172, 47);
        this.btnExec.TabIndex = 1;
        this.btnExec.Text = "开始合并";
        this.btnExec.WaveSize = 1;
        this.btnExec.Click += this.btnExec_Click;
        // 
        // lblTitle
        // 
        this.lblTitle.BackColor = Color.Transparent;
        this.lblTitle.Dock = DockStyle.Left;
        this.lblTitle.Font = new Font("Microsoft YaHei UI", 13.8F, FontStyle.Bold);
        this.lblTitle.ForeColor = Color.White;
        this.lblTitle.Location = new Point(4, 5);
        this.lblTitle.Name = "lblTitle";
        this.lblTitle.Size = new Size(514, 47);
        this.lblTitle.TabIndex = 0;
        this.lblTitle.Text = "PDF多页分别识别结果合并工具";
        this.lblTitle.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // PdfDetectResultMergeForm
        // 
        this.AutoScaleDimensions = new SizeF(96F, 96F);
        this.AutoScaleMode = AutoScaleMode.Dpi;
        this.BackColor = Color.White;
        this.ClientSize = new Size(835, 560);
        this.Controls.Add(this.paneBody);
        this.Controls.Add(this.panelHeader);
        this.Font = new Font("Microsoft YaHei UI", 10.8F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.Name = "PdfDetectResultMergeForm";
        this.StartPosition = FormStartPosition.CenterParent;
        this.Text = "PDF多页分别识别结果合并工具";
        this.paneBody.ResumeLayout(false);
        this.paneBody.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.dgvFileList)).EndInit();
        this.cmsForDgvFileList.ResumeLayout(false);
        this.toolStrip1.ResumeLayout(false);
        this.toolStrip1.PerformLayout();
        this.panelHeader.ResumeLayout(false);
        this.ResumeLayout(false);
    }
    #endregion

    private Panel panelHeader;
    private Label lblTitle;
    private Panel paneBody;
    private DataGridView dgvFileList;
    private ToolStrip toolStrip1;
    private ToolStripDropDownButton toolStripDropDownButton1;
    private ToolStripSeparator toolStripSeparator1;
    private ToolStripButton tsbRemoveSelectedFiles;
    private ToolStripButton tsbClearAllFiles;
    private ToolStripMenuItem tsmiSelectFiles;
    private ToolStripMenuItem tsmiSelectFolder;
    private ToolStripSeparator toolStripSeparator2;
    private ToolStripMenuItem tsmiOpenFileList;
    private ToolStripMenuItem tsmiPasteFileList;
    private ContextMenuStrip cmsForDgvFileList;
    private ToolStripMenuItem tsmiOpenFile;
    private ToolStripMenuItem tsmiOpenFileFolder;
    private ToolStripSeparator toolStripSeparator5;
    private ToolStripMenuItem tsmiCopyFileName;
    private ToolStripMenuItem tsmiCopyFile;
    private AntdUI.Button btnExec;
    private DataGridViewTextBoxColumn colFullPath;
    private DataGridViewTextBoxColumn colFileName;
    private DataGridViewTextBoxColumn colCreateDateTime;
    private DataGridViewTextBoxColumn colModifyDateTime;
    private DataGridViewTextBoxColumn colFileSize;
}
