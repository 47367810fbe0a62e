namespace PictureResizeCore
{
    partial class PictureDimensionsPage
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PictureDimensionsPage));
            btnOK = new System.Windows.Forms.Button();
            txtPath = new AntdUI.Input();
            btnBrowser = new System.Windows.Forms.Button();
            fbdSelectFolder = new System.Windows.Forms.FolderBrowserDialog();
            chkContainsSubFolder = new System.Windows.Forms.CheckBox();
            panel4 = new System.Windows.Forms.Panel();
            txtSaveToDir = new AntdUI.Input();
            btnSaveToDir = new System.Windows.Forms.Button();
            panelHeader = new System.Windows.Forms.Panel();
            lblTitle = new System.Windows.Forms.Label();
            groupBox1 = new System.Windows.Forms.GroupBox();
            rdoFixRate = new System.Windows.Forms.RadioButton();
            rdoFixSize = new System.Windows.Forms.RadioButton();
            groupBoxSize = new System.Windows.Forms.GroupBox();
            panelForRdoCut = new System.Windows.Forms.Panel();
            label3 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            cboCutTB = new System.Windows.Forms.ComboBox();
            cboCutLR = new System.Windows.Forms.ComboBox();
            label1 = new System.Windows.Forms.Label();
            chkMarginPic = new System.Windows.Forms.CheckBox();
            gbMargin = new System.Windows.Forms.GroupBox();
            pbMarginPic = new System.Windows.Forms.PictureBox();
            btnMarginColor = new System.Windows.Forms.Button();
            lblShort = new System.Windows.Forms.Label();
            nudShortSize = new System.Windows.Forms.NumericUpDown();
            nudLongSize = new System.Windows.Forms.NumericUpDown();
            rdoAddMargin = new System.Windows.Forms.RadioButton();
            rdoStretch = new System.Windows.Forms.RadioButton();
            rdoCut = new System.Windows.Forms.RadioButton();
            lblLong = new System.Windows.Forms.Label();
            label5 = new System.Windows.Forms.Label();
            groupBox2 = new System.Windows.Forms.GroupBox();
            rtbLog = new System.Windows.Forms.RichTextBox();
            splitter1 = new System.Windows.Forms.Splitter();
            panel4.SuspendLayout();
            panelHeader.SuspendLayout();
            groupBox1.SuspendLayout();
            groupBoxSize.SuspendLayout();
            panelForRdoCut.SuspendLayout();
            gbMargin.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pbMarginPic).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nudShortSize).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nudLongSize).BeginInit();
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
            chkContainsSubFolder.CheckState = System.Windows.Forms.CheckState.Checked;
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
            groupBox1.Controls.Add(rdoFixRate);
            groupBox1.Controls.Add(rdoFixSize);
            groupBox1.Controls.Add(groupBoxSize);
            resources.ApplyResources(groupBox1, "groupBox1");
            groupBox1.Name = "groupBox1";
            groupBox1.TabStop = false;
            // 
            // rdoFixRate
            // 
            resources.ApplyResources(rdoFixRate, "rdoFixRate");
            rdoFixRate.Name = "rdoFixRate";
            rdoFixRate.UseVisualStyleBackColor = true;
            rdoFixRate.CheckedChanged += rdoFixSize_CheckedChanged;
            // 
            // rdoFixSize
            // 
            resources.ApplyResources(rdoFixSize, "rdoFixSize");
            rdoFixSize.Checked = true;
            rdoFixSize.Name = "rdoFixSize";
            rdoFixSize.TabStop = true;
            rdoFixSize.UseVisualStyleBackColor = true;
            rdoFixSize.CheckedChanged += rdoFixSize_CheckedChanged;
            // 
            // groupBoxSize
            // 
            groupBoxSize.Controls.Add(panelForRdoCut);
            groupBoxSize.Controls.Add(label1);
            groupBoxSize.Controls.Add(chkMarginPic);
            groupBoxSize.Controls.Add(gbMargin);
            groupBoxSize.Controls.Add(lblShort);
            groupBoxSize.Controls.Add(nudShortSize);
            groupBoxSize.Controls.Add(nudLongSize);
            groupBoxSize.Controls.Add(rdoAddMargin);
            groupBoxSize.Controls.Add(rdoStretch);
            groupBoxSize.Controls.Add(rdoCut);
            groupBoxSize.Controls.Add(lblLong);
            groupBoxSize.Controls.Add(label5);
            resources.ApplyResources(groupBoxSize, "groupBoxSize");
            groupBoxSize.Name = "groupBoxSize";
            groupBoxSize.TabStop = false;
            // 
            // panelForRdoCut
            // 
            panelForRdoCut.Controls.Add(label3);
            panelForRdoCut.Controls.Add(label2);
            panelForRdoCut.Controls.Add(cboCutTB);
            panelForRdoCut.Controls.Add(cboCutLR);
            resources.ApplyResources(panelForRdoCut, "panelForRdoCut");
            panelForRdoCut.Name = "panelForRdoCut";
            // 
            // label3
            // 
            resources.ApplyResources(label3, "label3");
            label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(label2, "label2");
            label2.Name = "label2";
            // 
            // cboCutTB
            // 
            cboCutTB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboCutTB.FormattingEnabled = true;
            cboCutTB.Items.AddRange(new object[] { resources.GetString("cboCutTB.Items"), resources.GetString("cboCutTB.Items1"), resources.GetString("cboCutTB.Items2") });
            resources.ApplyResources(cboCutTB, "cboCutTB");
            cboCutTB.Name = "cboCutTB";
            // 
            // cboCutLR
            // 
            cboCutLR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboCutLR.FormattingEnabled = true;
            cboCutLR.Items.AddRange(new object[] { resources.GetString("cboCutLR.Items"), resources.GetString("cboCutLR.Items1"), resources.GetString("cboCutLR.Items2") });
            resources.ApplyResources(cboCutLR, "cboCutLR");
            cboCutLR.Name = "cboCutLR";
            // 
            // label1
            // 
            resources.ApplyResources(label1, "label1");
            label1.ForeColor = System.Drawing.Color.Red;
            label1.Name = "label1";
            // 
            // chkMarginPic
            // 
            resources.ApplyResources(chkMarginPic, "chkMarginPic");
            chkMarginPic.Name = "chkMarginPic";
            chkMarginPic.UseVisualStyleBackColor = true;
            chkMarginPic.CheckedChanged += chkMarginPic_CheckedChanged;
            // 
            // gbMargin
            // 
            gbMargin.Controls.Add(pbMarginPic);
            gbMargin.Controls.Add(btnMarginColor);
            resources.ApplyResources(gbMargin, "gbMargin");
            gbMargin.Name = "gbMargin";
            gbMargin.TabStop = false;
            // 
            // pbMarginPic
            // 
            pbMarginPic.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(pbMarginPic, "pbMarginPic");
            pbMarginPic.Name = "pbMarginPic";
            pbMarginPic.TabStop = false;
            pbMarginPic.Click += pbMarginPic_Click;
            // 
            // btnMarginColor
            // 
            btnMarginColor.BackColor = System.Drawing.Color.White;
            btnMarginColor.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(btnMarginColor, "btnMarginColor");
            btnMarginColor.Name = "btnMarginColor";
            btnMarginColor.UseVisualStyleBackColor = false;
            btnMarginColor.Click += btnMarginColor_Click;
            // 
            // lblShort
            // 
            resources.ApplyResources(lblShort, "lblShort");
            lblShort.Name = "lblShort";
            // 
            // nudShortSize
            // 
            resources.ApplyResources(nudShortSize, "nudShortSize");
            nudShortSize.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            nudShortSize.Minimum = new decimal(new int[] { 5, 0, 0, 0 });
            nudShortSize.Name = "nudShortSize";
            nudShortSize.Value = new decimal(new int[] { 800, 0, 0, 0 });
            // 
            // nudLongSize
            // 
            resources.ApplyResources(nudLongSize, "nudLongSize");
            nudLongSize.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            nudLongSize.Minimum = new decimal(new int[] { 5, 0, 0, 0 });
            nudLongSize.Name = "nudLongSize";
            nudLongSize.Value = new decimal(new int[] { 1216, 0, 0, 0 });
            // 
            // rdoAddMargin
            // 
            resources.ApplyResources(rdoAddMargin, "rdoAddMargin");
            rdoAddMargin.Name = "rdoAddMargin";
            rdoAddMargin.UseVisualStyleBackColor = true;
            rdoAddMargin.CheckedChanged += rdoAddMargin_CheckedChanged;
            // 
            // rdoStretch
            // 
            resources.ApplyResources(rdoStretch, "rdoStretch");
            rdoStretch.Checked = true;
            rdoStretch.Name = "rdoStretch";
            rdoStretch.TabStop = true;
            rdoStretch.UseVisualStyleBackColor = true;
            // 
            // rdoCut
            // 
            resources.ApplyResources(rdoCut, "rdoCut");
            rdoCut.Name = "rdoCut";
            rdoCut.UseVisualStyleBackColor = true;
            rdoCut.CheckedChanged += rdoCut_CheckedChanged;
            // 
            // lblLong
            // 
            resources.ApplyResources(lblLong, "lblLong");
            lblLong.Name = "lblLong";
            // 
            // label5
            // 
            resources.ApplyResources(label5, "label5");
            label5.Name = "label5";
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
            rtbLog.BorderStyle = System.Windows.Forms.BorderStyle.None;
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
            // PictureDimensionsPage
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.White;
            Controls.Add(groupBox2);
            Controls.Add(splitter1);
            Controls.Add(groupBox1);
            Controls.Add(panel4);
            Controls.Add(panelHeader);
            Name = "PictureDimensionsPage";
            panel4.ResumeLayout(false);
            panel4.PerformLayout();
            panelHeader.ResumeLayout(false);
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            groupBoxSize.ResumeLayout(false);
            groupBoxSize.PerformLayout();
            panelForRdoCut.ResumeLayout(false);
            panelForRdoCut.PerformLayout();
            gbMargin.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)pbMarginPic).EndInit();
            ((System.ComponentModel.ISupportInitialize)nudShortSize).EndInit();
            ((System.ComponentModel.ISupportInitialize)nudLongSize).EndInit();
            groupBox2.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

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
        private System.Windows.Forms.RadioButton rdoAddMargin;
        private System.Windows.Forms.RadioButton rdoCut;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btnMarginColor;
        private System.Windows.Forms.RadioButton rdoFixRate;
        private System.Windows.Forms.RadioButton rdoFixSize;
        private System.Windows.Forms.NumericUpDown nudShortSize;
        private System.Windows.Forms.NumericUpDown nudLongSize;
        private System.Windows.Forms.Label lblShort;
        private AntdUI.Input txtSaveToDir;
        private System.Windows.Forms.Button btnSaveToDir;
        private System.Windows.Forms.RadioButton rdoStretch;
        private System.Windows.Forms.RichTextBox rtbLog;
        private System.Windows.Forms.GroupBox gbMargin;
        private System.Windows.Forms.CheckBox chkMarginPic;
        private System.Windows.Forms.PictureBox pbMarginPic;
        private System.Windows.Forms.Panel panelForRdoCut;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cboCutLR;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cboCutTB;
    }
}
