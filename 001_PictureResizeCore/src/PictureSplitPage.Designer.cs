namespace PictureResizeCore
{
    partial class PictureSplitPage
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnOK;
        private AntdUI.Input txtPath;
        private System.Windows.Forms.Button btnBrowser;
        private System.Windows.Forms.FolderBrowserDialog fbdSelectFolder;
        private System.Windows.Forms.CheckBox chkContainsSubFolder;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panelHeader;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Label lblLong;
        private System.Windows.Forms.GroupBox groupBoxSize;
        private System.Windows.Forms.RadioButton rdoFixRate;
        private System.Windows.Forms.RadioButton rdoFixSize;
        private System.Windows.Forms.Label lblShort;
        private AntdUI.Input txtSaveToDir;
        private AntdUI.Label label1;
        private System.Windows.Forms.Button btnSaveToDir;
        private System.Windows.Forms.RichTextBox rtbLog;
        private AntdUI.InputNumber nudWidth;
        private AntdUI.InputNumber nudHeight;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PictureSplitPage));
            this.btnOK = new System.Windows.Forms.Button();
            this.txtPath = new AntdUI.Input();
            this.btnBrowser = new System.Windows.Forms.Button();
            this.fbdSelectFolder = new System.Windows.Forms.FolderBrowserDialog();
            this.chkContainsSubFolder = new System.Windows.Forms.CheckBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.txtSaveToDir = new AntdUI.Input();
            this.btnSaveToDir = new System.Windows.Forms.Button();
            this.panelHeader = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rdoFixRate = new System.Windows.Forms.RadioButton();
            this.rdoFixSize = new System.Windows.Forms.RadioButton();
            this.groupBoxSize = new System.Windows.Forms.GroupBox();
            this.label1 = new AntdUI.Label();
            this.nudWidth = new AntdUI.InputNumber();
            this.nudHeight = new AntdUI.InputNumber();
            this.lblShort = new System.Windows.Forms.Label();
            this.lblLong = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rtbLog = new System.Windows.Forms.RichTextBox();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.panel4.SuspendLayout();
            this.panelHeader.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBoxSize.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.FlatAppearance.BorderSize = 0;
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // txtPath
            // 
            resources.ApplyResources(this.txtPath, "txtPath");
            this.txtPath.Name = "txtPath";
            this.txtPath.WaveSize = 1;
            // 
            // btnBrowser
            // 
            resources.ApplyResources(this.btnBrowser, "btnBrowser");
            this.btnBrowser.Name = "btnBrowser";
            this.btnBrowser.Click += new System.EventHandler(this.btnBrowser_Click);
            // 
            // fbdSelectFolder
            // 
            resources.ApplyResources(this.fbdSelectFolder, "fbdSelectFolder");
            this.fbdSelectFolder.ShowNewFolderButton = false;
            // 
            // chkContainsSubFolder
            // 
            resources.ApplyResources(this.chkContainsSubFolder, "chkContainsSubFolder");
            this.chkContainsSubFolder.Checked = true;
            this.chkContainsSubFolder.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkContainsSubFolder.Name = "chkContainsSubFolder";
            this.chkContainsSubFolder.UseVisualStyleBackColor = true;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.txtSaveToDir);
            this.panel4.Controls.Add(this.txtPath);
            this.panel4.Controls.Add(this.btnSaveToDir);
            this.panel4.Controls.Add(this.chkContainsSubFolder);
            this.panel4.Controls.Add(this.btnBrowser);
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // txtSaveToDir
            // 
            resources.ApplyResources(this.txtSaveToDir, "txtSaveToDir");
            this.txtSaveToDir.Name = "txtSaveToDir";
            this.txtSaveToDir.WaveSize = 1;
            // 
            // btnSaveToDir
            // 
            resources.ApplyResources(this.btnSaveToDir, "btnSaveToDir");
            this.btnSaveToDir.Name = "btnSaveToDir";
            this.btnSaveToDir.Click += new System.EventHandler(this.btnSaveToDir_Click);
            // 
            // panelHeader
            // 
            this.panelHeader.BackColor = System.Drawing.SystemColors.HotTrack;
            this.panelHeader.Controls.Add(this.lblTitle);
            this.panelHeader.Controls.Add(this.btnOK);
            resources.ApplyResources(this.panelHeader, "panelHeader");
            this.panelHeader.Name = "panelHeader";
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblTitle, "lblTitle");
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Name = "lblTitle";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rdoFixRate);
            this.groupBox1.Controls.Add(this.rdoFixSize);
            this.groupBox1.Controls.Add(this.groupBoxSize);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // rdoFixRate
            // 
            resources.ApplyResources(this.rdoFixRate, "rdoFixRate");
            this.rdoFixRate.Name = "rdoFixRate";
            this.rdoFixRate.UseVisualStyleBackColor = true;
            this.rdoFixRate.CheckedChanged += new System.EventHandler(this.rdoFixSize_CheckedChanged);
            // 
            // rdoFixSize
            // 
            resources.ApplyResources(this.rdoFixSize, "rdoFixSize");
            this.rdoFixSize.Checked = true;
            this.rdoFixSize.Name = "rdoFixSize";
            this.rdoFixSize.TabStop = true;
            this.rdoFixSize.UseVisualStyleBackColor = true;
            this.rdoFixSize.CheckedChanged += new System.EventHandler(this.rdoFixSize_CheckedChanged);
            // 
            // groupBoxSize
            // 
            this.groupBoxSize.Controls.Add(this.label1);
            this.groupBoxSize.Controls.Add(this.nudWidth);
            this.groupBoxSize.Controls.Add(this.nudHeight);
            this.groupBoxSize.Controls.Add(this.lblShort);
            this.groupBoxSize.Controls.Add(this.lblLong);
            resources.ApplyResources(this.groupBoxSize, "groupBoxSize");
            this.groupBoxSize.Name = "groupBoxSize";
            this.groupBoxSize.TabStop = false;
            // 
            // label1
            // 
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(67)))), ((int)(((byte)(54)))));
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // nudWidth
            // 
            resources.ApplyResources(this.nudWidth, "nudWidth");
            this.nudWidth.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.nudWidth.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nudWidth.Name = "nudWidth";
            this.nudWidth.ShowControl = false;
            // 
            // nudHeight
            // 
            resources.ApplyResources(this.nudHeight, "nudHeight");
            this.nudHeight.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.nudHeight.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nudHeight.Name = "nudHeight";
            this.nudHeight.ShowControl = false;
            // 
            // lblShort
            // 
            resources.ApplyResources(this.lblShort, "lblShort");
            this.lblShort.Name = "lblShort";
            // 
            // lblLong
            // 
            resources.ApplyResources(this.lblLong, "lblLong");
            this.lblLong.Name = "lblLong";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rtbLog);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // rtbLog
            // 
            this.rtbLog.BackColor = System.Drawing.Color.White;
            this.rtbLog.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.rtbLog, "rtbLog");
            this.rtbLog.Name = "rtbLog";
            this.rtbLog.ReadOnly = true;
            // 
            // splitter1
            // 
            resources.ApplyResources(this.splitter1, "splitter1");
            this.splitter1.Name = "splitter1";
            this.splitter1.TabStop = false;
            // 
            // PictureSplitPage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panelHeader);
            this.Name = "PictureSplitPage";
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panelHeader.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBoxSize.ResumeLayout(false);
            this.groupBoxSize.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }



        #endregion
    }
}
