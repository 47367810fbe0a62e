namespace BatchFileRenameCore
{
    partial class FileRenameByExcelPage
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            this.btnRename = new Button();
            this.dgvFileList = new DataGridView();
            this.btnOpenDefFile = new Button();
            this.panelHeader = new Panel();
            this.lblTitle = new Label();
            this.panelBody = new Panel();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.lblDefFileTips = new AntdUI.Label();
            this.btnWordDir = new AntdUI.Button();
            this.txtFileDir = new AntdUI.Input();
            this.colFileNameNow = new DataGridViewTextBoxColumn();
            this.colFileNameNew = new DataGridViewTextBoxColumn();
            this.colRenameResult = new DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)this.dgvFileList).BeginInit();
            this.panelHeader.SuspendLayout();
            this.panelBody.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnRename
            // 
            this.btnRename.BackColor = SystemColors.Control;
            this.btnRename.Dock = DockStyle.Right;
            this.btnRename.Location = new Point(945, 5);
            this.btnRename.Margin = new Padding(4, 5, 4, 5);
            this.btnRename.Name = "btnRename";
            this.btnRename.Size = new Size(171, 55);
            this.btnRename.TabIndex = 1;
            this.btnRename.Text = "开始改名";
            this.btnRename.UseVisualStyleBackColor = false;
            this.btnRename.Click += btnRename_Click;
            // 
            // dgvFileList
            // 
            this.dgvFileList.AllowDrop = true;
            this.dgvFileList.AllowUserToAddRows = false;
            this.dgvFileList.AllowUserToDeleteRows = false;
            this.dgvFileList.AllowUserToResizeRows = false;
            this.dgvFileList.BackgroundColor = Color.White;
            this.dgvFileList.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = SystemColors.Control;
            dataGridViewCellStyle1.Font = new Font("微软雅黑", 10.8F, FontStyle.Regular, GraphicsUnit.Point, 134);
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.dgvFileList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvFileList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvFileList.Columns.AddRange(new DataGridViewColumn[] { this.colFileNameNow, this.colFileNameNew, this.colRenameResult });
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Window;
            dataGridViewCellStyle2.Font = new Font("微软雅黑", 10.8F, FontStyle.Regular, GraphicsUnit.Point, 134);
            dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle2.Padding = new Padding(0, 3, 0, 3);
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.dgvFileList.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvFileList.Dock = DockStyle.Fill;
            this.dgvFileList.GridColor = Color.Gainsboro;
            this.dgvFileList.Location = new Point(3, 118);
            this.dgvFileList.Margin = new Padding(4, 5, 4, 5);
            this.dgvFileList.Name = "dgvFileList";
            this.dgvFileList.RowHeadersVisible = false;
            this.dgvFileList.RowHeadersWidth = 10;
            this.dgvFileList.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvFileList.RowTemplate.Height = 40;
            this.dgvFileList.Size = new Size(1114, 492);
            this.dgvFileList.TabIndex = 0;
            this.dgvFileList.DragDrop += dgvFileList_DragDrop;
            this.dgvFileList.DragEnter += dgvFileList_DragEnter;
            // 
            // colFileNameNow
            // 
            this.colFileNameNow.HeaderText = "原文件名";
            this.colFileNameNow.MinimumWidth = 350;
            this.colFileNameNow.Name = "colFileNameNow";
            this.colFileNameNow.ReadOnly = true;
            this.colFileNameNow.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colFileNameNow.Width = 400;
            // 
            // colFileNameNew
            // 
            this.colFileNameNew.HeaderText = "改名后新文件名";
            this.colFileNameNew.MinimumWidth = 350;
            this.colFileNameNew.Name = "colFileNameNew";
            this.colFileNameNew.ReadOnly = true;
            this.colFileNameNew.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colFileNameNew.Width = 400;
            // 
            // colRenameResult
            // 
            this.colRenameResult.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colRenameResult.HeaderText = "改名结果";
            this.colRenameResult.MinimumWidth = 150;
            this.colRenameResult.Name = "colRenameResult";
            this.colRenameResult.ReadOnly = true;
            this.colRenameResult.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // btnOpenDefFile
            // 
            this.btnOpenDefFile.Dock = DockStyle.Fill;
            this.btnOpenDefFile.Location = new Point(4, 5);
            this.btnOpenDefFile.Margin = new Padding(4, 5, 4, 5);
            this.btnOpenDefFile.Name = "btnOpenDefFile";
            this.btnOpenDefFile.Size = new Size(243, 47);
            this.btnOpenDefFile.TabIndex = 1;
            this.btnOpenDefFile.Text = "打开改名定义文件";
            this.btnOpenDefFile.UseVisualStyleBackColor = true;
            this.btnOpenDefFile.Click += btnAddFile_Click;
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
            this.panelHeader.Size = new Size(1120, 65);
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
            this.lblTitle.Size = new Size(409, 55);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "文件批量改名(按照Excel定义文件)";
            this.lblTitle.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // panelBody
            // 
            this.panelBody.AutoScroll = true;
            this.panelBody.Controls.Add(this.dgvFileList);
            this.panelBody.Controls.Add(this.tableLayoutPanel1);
            this.panelBody.Dock = DockStyle.Fill;
            this.panelBody.Location = new Point(0, 65);
            this.panelBody.Margin = new Padding(3, 4, 3, 4);
            this.panelBody.Name = "panelBody";
            this.panelBody.Padding = new Padding(3, 4, 3, 4);
            this.panelBody.Size = new Size(1120, 614);
            this.panelBody.TabIndex = 4;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 22.536497F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 77.4635F));
            this.tableLayoutPanel1.Controls.Add(this.btnOpenDefFile, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblDefFileTips, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnWordDir, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtFileDir, 1, 1);
            this.tableLayoutPanel1.Dock = DockStyle.Top;
            this.tableLayoutPanel1.Location = new Point(3, 4);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new Size(1114, 114);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // lblDefFileTips
            // 
            this.lblDefFileTips.Dock = DockStyle.Fill;
            this.lblDefFileTips.ForeColor = Color.Red;
            this.lblDefFileTips.Location = new Point(254, 3);
            this.lblDefFileTips.Name = "lblDefFileTips";
            this.lblDefFileTips.Size = new Size(857, 51);
            this.lblDefFileTips.TabIndex = 2;
            this.lblDefFileTips.Text = "定义文件规则";
            // 
            // btnWordDir
            // 
            this.btnWordDir.Dock = DockStyle.Fill;
            this.btnWordDir.Location = new Point(3, 60);
            this.btnWordDir.Name = "btnWordDir";
            this.btnWordDir.Size = new Size(245, 51);
            this.btnWordDir.TabIndex = 3;
            this.btnWordDir.Text = "文件所在目录";
            this.btnWordDir.Type = AntdUI.TTypeMini.Success;
            this.btnWordDir.WaveSize = 1;
            this.btnWordDir.Click += btnWordDir_Click;
            // 
            // txtFileDir
            // 
            this.txtFileDir.Dock = DockStyle.Fill;
            this.txtFileDir.Location = new Point(254, 60);
            this.txtFileDir.Name = "txtFileDir";
            this.txtFileDir.PlaceholderText = "原文件所在文件夹路径。如果原文件为全路径，此处可请留空。";
            this.txtFileDir.Size = new Size(857, 51);
            this.txtFileDir.TabIndex = 4;
            this.txtFileDir.WaveSize = 1;
            // 
            // FileRenameByExcelPage
            // 
            this.AutoScaleDimensions = new SizeF(120F, 120F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.White;
            this.Controls.Add(this.panelBody);
            this.Controls.Add(this.panelHeader);
            this.Font = new Font("微软雅黑", 10.8F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.Name = "FileRenameByExcelPage";
            this.Size = new Size(1120, 679);
            ((System.ComponentModel.ISupportInitialize)this.dgvFileList).EndInit();
            this.panelHeader.ResumeLayout(false);
            this.panelBody.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
        private Button btnRename;
        private DataGridView dgvFileList;
        private Button btnOpenDefFile;
        private DataGridViewTextBoxColumn colFileNameNow;
        private DataGridViewTextBoxColumn colFileNameNew;
        private DataGridViewTextBoxColumn colRenameResult;
        private Panel panelHeader;
        private Label lblTitle;
        private Panel panelBody;
        private TableLayoutPanel tableLayoutPanel1;
        private AntdUI.Label lblDefFileTips;
        private AntdUI.Button btnWordDir;
        private AntdUI.Input txtFileDir;
    }
}
