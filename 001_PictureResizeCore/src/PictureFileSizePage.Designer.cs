namespace PictureResizeCore
{
    partial class PictureFileSizePage
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PictureFileSizePage));
            btnOK = new Button();
            txtPath = new AntdUI.Input();
            btnBrowser = new Button();
            fbdSelectFolder = new FolderBrowserDialog();
            chkContainsSubFolder = new CheckBox();
            panel4 = new Panel();
            txtSaveToDir = new AntdUI.Input();
            btnSaveToDir = new Button();
            panelHeader = new Panel();
            lblTitle = new Label();
            groupBox1 = new GroupBox();
            txtNewFileSize = new AntdUI.InputNumber();
            groupBox2 = new GroupBox();
            rtbLog = new RichTextBox();
            splitter1 = new Splitter();
            panel4.SuspendLayout();
            panelHeader.SuspendLayout();
            groupBox1.SuspendLayout();
            groupBox2.SuspendLayout();
            SuspendLayout();
            // 
            // btnOK
            // 
            btnOK.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(btnOK, "btnOK");
            btnOK.FlatAppearance.BorderSize = 0;
            btnOK.Name = "btnOK";
            btnOK.UseVisualStyleBackColor = false;
            btnOK.Click += btnOK_Click;
            // 
            // txtPath
            // 
            resources.ApplyResources(txtPath, "txtPath");
            txtPath.Name = "txtPath";
            txtPath.WaveSize = 1;
            // 
            // btnBrowser
            // 
            resources.ApplyResources(btnBrowser, "btnBrowser");
            btnBrowser.Name = "btnBrowser";
            btnBrowser.Click += btnBrowser_Click;
            // 
            // fbdSelectFolder
            // 
            resources.ApplyResources(fbdSelectFolder, "fbdSelectFolder");
            fbdSelectFolder.ShowNewFolderButton = false;
            // 
            // chkContainsSubFolder
            // 
            resources.ApplyResources(chkContainsSubFolder, "chkContainsSubFolder");
            chkContainsSubFolder.Checked = true;
            chkContainsSubFolder.CheckState = CheckState.Checked;
            chkContainsSubFolder.Name = "chkContainsSubFolder";
            chkContainsSubFolder.UseVisualStyleBackColor = true;
            // 
            // panel4
            // 
            panel4.Controls.Add(txtSaveToDir);
            panel4.Controls.Add(txtPath);
            panel4.Controls.Add(btnSaveToDir);
            panel4.Controls.Add(chkContainsSubFolder);
            panel4.Controls.Add(btnBrowser);
            resources.ApplyResources(panel4, "panel4");
            panel4.Name = "panel4";
            // 
            // txtSaveToDir
            // 
            resources.ApplyResources(txtSaveToDir, "txtSaveToDir");
            txtSaveToDir.Name = "txtSaveToDir";
            txtSaveToDir.WaveSize = 1;
            // 
            // btnSaveToDir
            // 
            resources.ApplyResources(btnSaveToDir, "btnSaveToDir");
            btnSaveToDir.Name = "btnSaveToDir";
            btnSaveToDir.Click += btnSaveToDir_Click;
            // 
            // panelHeader
            // 
            panelHeader.BackColor = System.Drawing.SystemColors.HotTrack;
            panelHeader.Controls.Add(lblTitle);
            panelHeader.Controls.Add(btnOK);
            resources.ApplyResources(panelHeader, "panelHeader");
            panelHeader.Name = "panelHeader";
            // 
            // lblTitle
            // 
            lblTitle.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(lblTitle, "lblTitle");
            lblTitle.ForeColor = System.Drawing.Color.White;
            lblTitle.Name = "lblTitle";
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(txtNewFileSize);
            resources.ApplyResources(groupBox1, "groupBox1");
            groupBox1.Name = "groupBox1";
            groupBox1.TabStop = false;
            // 
            // txtNewFileSize
            // 
            resources.ApplyResources(txtNewFileSize, "txtNewFileSize");
            txtNewFileSize.Maximum = new decimal(new int[] { 200000, 0, 0, 0 });
            txtNewFileSize.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
            txtNewFileSize.Name = "txtNewFileSize";
            txtNewFileSize.ShowControl = false;
            txtNewFileSize.TextAlign = HorizontalAlignment.Center;
            txtNewFileSize.Value = new decimal(new int[] { 300, 0, 0, 0 });
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(rtbLog);
            resources.ApplyResources(groupBox2, "groupBox2");
            groupBox2.Name = "groupBox2";
            groupBox2.TabStop = false;
            // 
            // rtbLog
            // 
            rtbLog.BackColor = System.Drawing.Color.White;
            rtbLog.BorderStyle = BorderStyle.None;
            resources.ApplyResources(rtbLog, "rtbLog");
            rtbLog.Name = "rtbLog";
            rtbLog.ReadOnly = true;
            // 
            // splitter1
            // 
            resources.ApplyResources(splitter1, "splitter1");
            splitter1.Name = "splitter1";
            splitter1.TabStop = false;
            // 
            // PictureFileSizePage
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            Controls.Add(groupBox2);
            Controls.Add(splitter1);
            Controls.Add(groupBox1);
            Controls.Add(panel4);
            Controls.Add(panelHeader);
            Name = "PictureFileSizePage";
            panel4.ResumeLayout(false);
            panel4.PerformLayout();
            panelHeader.ResumeLayout(false);
            groupBox1.ResumeLayout(false);
            groupBox2.ResumeLayout(false);
            ResumeLayout(false);
        }
        #endregion
        private Button btnOK;
        private AntdUI.Input txtPath;
        private Button btnBrowser;
        private FolderBrowserDialog fbdSelectFolder;
        private CheckBox chkContainsSubFolder;
        private Panel panel4;
        private Panel panelHeader;
        private Label lblTitle;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private Splitter splitter1;
        private AntdUI.Input txtSaveToDir;
        private Button btnSaveToDir;
        private RichTextBox rtbLog;
        private AntdUI.InputNumber txtNewFileSize;
    }
}
