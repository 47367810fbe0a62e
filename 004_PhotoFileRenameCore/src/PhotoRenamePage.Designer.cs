namespace PhotoFileRenameCore
{
    partial class PhotoRenamePage
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PhotoRenamePage));
            btnOK = new Button();
            txtPath = new AntdUI.Input();
            label2 = new Label();
            txtPrefix = new AntdUI.Input();
            label3 = new Label();
            txtSuffix = new AntdUI.Input();
            chkRenameVideoFile = new CheckBox();
            label5 = new Label();
            rdoFileNameDateTimePattern1 = new RadioButton();
            rdoFileNameDateTimePattern2 = new RadioButton();
            label6 = new Label();
            rdoSubDirectoryDatePatternYYYYMMDD = new RadioButton();
            rdoSubDirectoryDatePatternYYYYMM = new RadioButton();
            panel1 = new Panel();
            rdoSubDirectoryDatePatternNone = new RadioButton();
            rdoSubDirectoryDatePatternYYYY = new RadioButton();
            label4 = new Label();
            chkDeleteOriginalDirectory = new CheckBox();
            rdoFileNameDateTimePattern4 = new RadioButton();
            rdoFileNameDateTimePattern3 = new RadioButton();
            label7 = new Label();
            btnBrowser = new Button();
            fbdSelectFolder = new FolderBrowserDialog();
            chkUseOrgFileNameForPrefix = new CheckBox();
            chkUseOrgFileNameForSuffix = new CheckBox();
            chkContainsSubFolder = new CheckBox();
            chkMoveToVideoDirectory = new CheckBox();
            groupBox1 = new GroupBox();
            groupBox2 = new GroupBox();
            panel3 = new Panel();
            txtMark = new AntdUI.Input();
            panel6 = new Panel();
            panel7 = new Panel();
            panel5 = new Panel();
            lblFileNameSample = new Label();
            panel4 = new Panel();
            groupBox3 = new GroupBox();
            panelHeader = new Panel();
            lblTitle = new Label();
            panel8 = new Panel();
            panel9 = new Panel();
            progressBarMain = new ProgressBar();
            panel1.SuspendLayout();
            groupBox1.SuspendLayout();
            groupBox2.SuspendLayout();
            panel3.SuspendLayout();
            panel6.SuspendLayout();
            panel7.SuspendLayout();
            panel5.SuspendLayout();
            panel4.SuspendLayout();
            groupBox3.SuspendLayout();
            panelHeader.SuspendLayout();
            panel8.SuspendLayout();
            panel9.SuspendLayout();
            SuspendLayout();
            // 
            // btnOK
            // 
            btnOK.BackColor = SystemColors.Control;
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
            txtPath.TextChanged += txtPath_TextChanged;
            // 
            // label2
            // 
            resources.ApplyResources(label2, "label2");
            label2.Name = "label2";
            // 
            // txtPrefix
            // 
            resources.ApplyResources(txtPrefix, "txtPrefix");
            txtPrefix.MaxLength = 50;
            txtPrefix.Name = "txtPrefix";
            txtPrefix.TextChanged += fileNameSetting_Changed;
            // 
            // label3
            // 
            resources.ApplyResources(label3, "label3");
            label3.Name = "label3";
            // 
            // txtSuffix
            // 
            resources.ApplyResources(txtSuffix, "txtSuffix");
            txtSuffix.MaxLength = 50;
            txtSuffix.Name = "txtSuffix";
            txtSuffix.TextChanged += fileNameSetting_Changed;
            // 
            // chkRenameVideoFile
            // 
            resources.ApplyResources(chkRenameVideoFile, "chkRenameVideoFile");
            chkRenameVideoFile.Checked = true;
            chkRenameVideoFile.CheckState = CheckState.Checked;
            chkRenameVideoFile.Name = "chkRenameVideoFile";
            chkRenameVideoFile.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            resources.ApplyResources(label5, "label5");
            label5.Name = "label5";
            // 
            // rdoFileNameDateTimePattern1
            // 
            resources.ApplyResources(rdoFileNameDateTimePattern1, "rdoFileNameDateTimePattern1");
            rdoFileNameDateTimePattern1.Checked = true;
            rdoFileNameDateTimePattern1.Name = "rdoFileNameDateTimePattern1";
            rdoFileNameDateTimePattern1.TabStop = true;
            rdoFileNameDateTimePattern1.UseVisualStyleBackColor = true;
            rdoFileNameDateTimePattern1.CheckedChanged += fileNameSetting_Changed;
            // 
            // rdoFileNameDateTimePattern2
            // 
            resources.ApplyResources(rdoFileNameDateTimePattern2, "rdoFileNameDateTimePattern2");
            rdoFileNameDateTimePattern2.Name = "rdoFileNameDateTimePattern2";
            rdoFileNameDateTimePattern2.UseVisualStyleBackColor = true;
            rdoFileNameDateTimePattern2.CheckedChanged += fileNameSetting_Changed;
            // 
            // label6
            // 
            resources.ApplyResources(label6, "label6");
            label6.Name = "label6";
            // 
            // rdoSubDirectoryDatePatternYYYYMMDD
            // 
            resources.ApplyResources(rdoSubDirectoryDatePatternYYYYMMDD, "rdoSubDirectoryDatePatternYYYYMMDD");
            rdoSubDirectoryDatePatternYYYYMMDD.Checked = true;
            rdoSubDirectoryDatePatternYYYYMMDD.Name = "rdoSubDirectoryDatePatternYYYYMMDD";
            rdoSubDirectoryDatePatternYYYYMMDD.TabStop = true;
            rdoSubDirectoryDatePatternYYYYMMDD.UseVisualStyleBackColor = true;
            rdoSubDirectoryDatePatternYYYYMMDD.CheckedChanged += fileNameSetting_Changed;
            // 
            // rdoSubDirectoryDatePatternYYYYMM
            // 
            resources.ApplyResources(rdoSubDirectoryDatePatternYYYYMM, "rdoSubDirectoryDatePatternYYYYMM");
            rdoSubDirectoryDatePatternYYYYMM.Name = "rdoSubDirectoryDatePatternYYYYMM";
            rdoSubDirectoryDatePatternYYYYMM.UseVisualStyleBackColor = true;
            rdoSubDirectoryDatePatternYYYYMM.CheckedChanged += fileNameSetting_Changed;
            // 
            // panel1
            // 
            panel1.Controls.Add(rdoSubDirectoryDatePatternNone);
            panel1.Controls.Add(rdoSubDirectoryDatePatternYYYY);
            panel1.Controls.Add(rdoSubDirectoryDatePatternYYYYMM);
            panel1.Controls.Add(rdoSubDirectoryDatePatternYYYYMMDD);
            panel1.Controls.Add(label4);
            panel1.Controls.Add(chkDeleteOriginalDirectory);
            resources.ApplyResources(panel1, "panel1");
            panel1.Name = "panel1";
            // 
            // rdoSubDirectoryDatePatternNone
            // 
            resources.ApplyResources(rdoSubDirectoryDatePatternNone, "rdoSubDirectoryDatePatternNone");
            rdoSubDirectoryDatePatternNone.Name = "rdoSubDirectoryDatePatternNone";
            rdoSubDirectoryDatePatternNone.UseVisualStyleBackColor = true;
            rdoSubDirectoryDatePatternNone.CheckedChanged += fileNameSetting_Changed;
            // 
            // rdoSubDirectoryDatePatternYYYY
            // 
            resources.ApplyResources(rdoSubDirectoryDatePatternYYYY, "rdoSubDirectoryDatePatternYYYY");
            rdoSubDirectoryDatePatternYYYY.Name = "rdoSubDirectoryDatePatternYYYY";
            rdoSubDirectoryDatePatternYYYY.UseVisualStyleBackColor = true;
            rdoSubDirectoryDatePatternYYYY.CheckedChanged += fileNameSetting_Changed;
            // 
            // label4
            // 
            resources.ApplyResources(label4, "label4");
            label4.Name = "label4";
            // 
            // chkDeleteOriginalDirectory
            // 
            resources.ApplyResources(chkDeleteOriginalDirectory, "chkDeleteOriginalDirectory");
            chkDeleteOriginalDirectory.Checked = true;
            chkDeleteOriginalDirectory.CheckState = CheckState.Checked;
            chkDeleteOriginalDirectory.Name = "chkDeleteOriginalDirectory";
            chkDeleteOriginalDirectory.UseVisualStyleBackColor = true;
            // 
            // rdoFileNameDateTimePattern4
            // 
            resources.ApplyResources(rdoFileNameDateTimePattern4, "rdoFileNameDateTimePattern4");
            rdoFileNameDateTimePattern4.Name = "rdoFileNameDateTimePattern4";
            rdoFileNameDateTimePattern4.UseVisualStyleBackColor = true;
            rdoFileNameDateTimePattern4.CheckedChanged += fileNameSetting_Changed;
            // 
            // rdoFileNameDateTimePattern3
            // 
            resources.ApplyResources(rdoFileNameDateTimePattern3, "rdoFileNameDateTimePattern3");
            rdoFileNameDateTimePattern3.Name = "rdoFileNameDateTimePattern3";
            rdoFileNameDateTimePattern3.UseVisualStyleBackColor = true;
            rdoFileNameDateTimePattern3.CheckedChanged += fileNameSetting_Changed;
            // 
            // label7
            // 
            resources.ApplyResources(label7, "label7");
            label7.ForeColor = Color.DimGray;
            label7.Name = "label7";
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
            // chkUseOrgFileNameForPrefix
            // 
            resources.ApplyResources(chkUseOrgFileNameForPrefix, "chkUseOrgFileNameForPrefix");
            chkUseOrgFileNameForPrefix.Name = "chkUseOrgFileNameForPrefix";
            chkUseOrgFileNameForPrefix.UseVisualStyleBackColor = true;
            chkUseOrgFileNameForPrefix.CheckedChanged += fileNameSetting_Changed;
            // 
            // chkUseOrgFileNameForSuffix
            // 
            resources.ApplyResources(chkUseOrgFileNameForSuffix, "chkUseOrgFileNameForSuffix");
            chkUseOrgFileNameForSuffix.Name = "chkUseOrgFileNameForSuffix";
            chkUseOrgFileNameForSuffix.UseVisualStyleBackColor = true;
            chkUseOrgFileNameForSuffix.CheckedChanged += fileNameSetting_Changed;
            // 
            // chkContainsSubFolder
            // 
            resources.ApplyResources(chkContainsSubFolder, "chkContainsSubFolder");
            chkContainsSubFolder.Checked = true;
            chkContainsSubFolder.CheckState = CheckState.Checked;
            chkContainsSubFolder.Name = "chkContainsSubFolder";
            chkContainsSubFolder.UseVisualStyleBackColor = true;
            // 
            // chkMoveToVideoDirectory
            // 
            resources.ApplyResources(chkMoveToVideoDirectory, "chkMoveToVideoDirectory");
            chkMoveToVideoDirectory.Name = "chkMoveToVideoDirectory";
            chkMoveToVideoDirectory.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(chkRenameVideoFile);
            groupBox1.Controls.Add(chkMoveToVideoDirectory);
            resources.ApplyResources(groupBox1, "groupBox1");
            groupBox1.Name = "groupBox1";
            groupBox1.TabStop = false;
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(panel3);
            groupBox2.Controls.Add(panel1);
            groupBox2.Controls.Add(panel6);
            groupBox2.Controls.Add(panel7);
            groupBox2.Controls.Add(panel5);
            resources.ApplyResources(groupBox2, "groupBox2");
            groupBox2.Name = "groupBox2";
            groupBox2.TabStop = false;
            // 
            // panel3
            // 
            panel3.Controls.Add(txtMark);
            panel3.Controls.Add(label6);
            resources.ApplyResources(panel3, "panel3");
            panel3.Name = "panel3";
            // 
            // txtMark
            // 
            resources.ApplyResources(txtMark, "txtMark");
            txtMark.Name = "txtMark";
            // 
            // panel6
            // 
            panel6.Controls.Add(txtSuffix);
            panel6.Controls.Add(chkUseOrgFileNameForSuffix);
            panel6.Controls.Add(label3);
            resources.ApplyResources(panel6, "panel6");
            panel6.Name = "panel6";
            // 
            // panel7
            // 
            panel7.Controls.Add(rdoFileNameDateTimePattern4);
            panel7.Controls.Add(rdoFileNameDateTimePattern3);
            panel7.Controls.Add(rdoFileNameDateTimePattern2);
            panel7.Controls.Add(label7);
            panel7.Controls.Add(rdoFileNameDateTimePattern1);
            panel7.Controls.Add(label5);
            resources.ApplyResources(panel7, "panel7");
            panel7.Name = "panel7";
            // 
            // panel5
            // 
            panel5.Controls.Add(txtPrefix);
            panel5.Controls.Add(chkUseOrgFileNameForPrefix);
            panel5.Controls.Add(label2);
            resources.ApplyResources(panel5, "panel5");
            panel5.Name = "panel5";
            // 
            // lblFileNameSample
            // 
            resources.ApplyResources(lblFileNameSample, "lblFileNameSample");
            lblFileNameSample.ForeColor = Color.Red;
            lblFileNameSample.Name = "lblFileNameSample";
            // 
            // panel4
            // 
            panel4.Controls.Add(txtPath);
            panel4.Controls.Add(chkContainsSubFolder);
            panel4.Controls.Add(btnBrowser);
            resources.ApplyResources(panel4, "panel4");
            panel4.Name = "panel4";
            // 
            // groupBox3
            // 
            groupBox3.BackColor = Color.SeaShell;
            groupBox3.Controls.Add(lblFileNameSample);
            resources.ApplyResources(groupBox3, "groupBox3");
            groupBox3.Name = "groupBox3";
            groupBox3.TabStop = false;
            // 
            // panelHeader
            // 
            panelHeader.BackColor = SystemColors.HotTrack;
            panelHeader.Controls.Add(btnOK);
            panelHeader.Controls.Add(lblTitle);
            resources.ApplyResources(panelHeader, "panelHeader");
            panelHeader.Name = "panelHeader";
            // 
            // lblTitle
            // 
            lblTitle.BackColor = Color.Transparent;
            resources.ApplyResources(lblTitle, "lblTitle");
            lblTitle.ForeColor = Color.White;
            lblTitle.Name = "lblTitle";
            // 
            // panel8
            // 
            panel8.Controls.Add(panel9);
            resources.ApplyResources(panel8, "panel8");
            panel8.Name = "panel8";
            // 
            // panel9
            // 
            panel9.Controls.Add(groupBox3);
            panel9.Controls.Add(progressBarMain);
            panel9.Controls.Add(groupBox1);
            resources.ApplyResources(panel9, "panel9");
            panel9.Name = "panel9";
            // 
            // progressBarMain
            // 
            resources.ApplyResources(progressBarMain, "progressBarMain");
            progressBarMain.Name = "progressBarMain";
            // 
            // PhotoRenamePage
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Dpi;
            BackColor = Color.White;
            Controls.Add(panel8);
            Controls.Add(groupBox2);
            Controls.Add(panel4);
            Controls.Add(panelHeader);
            Name = "PhotoRenamePage";
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            groupBox2.ResumeLayout(false);
            panel3.ResumeLayout(false);
            panel6.ResumeLayout(false);
            panel6.PerformLayout();
            panel7.ResumeLayout(false);
            panel7.PerformLayout();
            panel5.ResumeLayout(false);
            panel5.PerformLayout();
            panel4.ResumeLayout(false);
            panel4.PerformLayout();
            groupBox3.ResumeLayout(false);
            groupBox3.PerformLayout();
            panelHeader.ResumeLayout(false);
            panel8.ResumeLayout(false);
            panel9.ResumeLayout(false);
            ResumeLayout(false);
        }

        private Button btnOK;
        private AntdUI.Input txtPath;
        private Label label2;
        private AntdUI.Input txtPrefix;
        private Label label3;
        private AntdUI.Input txtSuffix;
        private CheckBox chkRenameVideoFile;
        private Label label5;
        private RadioButton rdoFileNameDateTimePattern1;
        private RadioButton rdoFileNameDateTimePattern2;
        private Label label6;
        private RadioButton rdoSubDirectoryDatePatternYYYYMMDD;
        private RadioButton rdoSubDirectoryDatePatternYYYYMM;
        private Panel panel1;
        private RadioButton rdoSubDirectoryDatePatternNone;
        private Button btnBrowser;
        private FolderBrowserDialog fbdSelectFolder;
        private RadioButton rdoFileNameDateTimePattern3;
        private CheckBox chkUseOrgFileNameForPrefix;
        private CheckBox chkUseOrgFileNameForSuffix;
        private CheckBox chkContainsSubFolder;
        private CheckBox chkMoveToVideoDirectory;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private CheckBox chkDeleteOriginalDirectory;
        private Label label7;
        private Label lblFileNameSample;
        private Panel panel4;
        private GroupBox groupBox3;
        private Panel panel5;
        private Panel panel6;
        private Panel panel7;
        private AntdUI.Input txtMark;
        private RadioButton rdoFileNameDateTimePattern4;
        private Label label4;
        private Panel panel3;
        private RadioButton rdoSubDirectoryDatePatternYYYY;
        private Panel panelHeader;
        private Label lblTitle;
        private Panel panel8;
        private Panel panel9;
        private ProgressBar progressBarMain;
    }
}
