namespace PictureResizeCore
{
    partial class PictureExtractPage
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PictureExtractPage));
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
            this.panelBody = new System.Windows.Forms.Panel();
            this.pictureBoxPreview = new System.Windows.Forms.PictureBox();
            this.panelToolBar = new System.Windows.Forms.Panel();
            this.panelZoom = new AntdUI.Panel();
            this.numImgZoomRate = new AntdUI.InputNumber();
            this.btnZoomUp = new AntdUI.Button();
            this.btnZoomDn = new AntdUI.Button();
            this.btnOpenFile = new AntdUI.Button();
            this.btnSetCutAreas = new AntdUI.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rtbLog = new System.Windows.Forms.RichTextBox();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.panel4.SuspendLayout();
            this.panelHeader.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panelBody.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPreview)).BeginInit();
            this.panelToolBar.SuspendLayout();
            this.panelZoom.SuspendLayout();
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
            this.groupBox1.Controls.Add(this.panelBody);
            this.groupBox1.Controls.Add(this.panelToolBar);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // panelBody
            // 
            resources.ApplyResources(this.panelBody, "panelBody");
            this.panelBody.Controls.Add(this.pictureBoxPreview);
            this.panelBody.Name = "panelBody";
            // 
            // pictureBoxPreview
            // 
            resources.ApplyResources(this.pictureBoxPreview, "pictureBoxPreview");
            this.pictureBoxPreview.Name = "pictureBoxPreview";
            this.pictureBoxPreview.TabStop = false;
            this.pictureBoxPreview.LoadCompleted += new System.ComponentModel.AsyncCompletedEventHandler(this.pictureBoxPreview_LoadCompleted);
            this.pictureBoxPreview.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxPreview_Paint);
            // 
            // panelToolBar
            // 
            this.panelToolBar.Controls.Add(this.panelZoom);
            this.panelToolBar.Controls.Add(this.btnOpenFile);
            this.panelToolBar.Controls.Add(this.btnSetCutAreas);
            resources.ApplyResources(this.panelToolBar, "panelToolBar");
            this.panelToolBar.Name = "panelToolBar";
            // 
            // panelZoom
            // 
            this.panelZoom.BorderColor = System.Drawing.Color.Blue;
            this.panelZoom.BorderWidth = 1F;
            this.panelZoom.Controls.Add(this.numImgZoomRate);
            this.panelZoom.Controls.Add(this.btnZoomUp);
            this.panelZoom.Controls.Add(this.btnZoomDn);
            resources.ApplyResources(this.panelZoom, "panelZoom");
            this.panelZoom.Name = "panelZoom";
            this.panelZoom.padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
            // 
            // numImgZoomRate
            // 
            resources.ApplyResources(this.numImgZoomRate, "numImgZoomRate");
            this.numImgZoomRate.Maximum = new decimal(new int[] { 200, 0, 0, 0 });
            this.numImgZoomRate.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
            this.numImgZoomRate.Name = "numImgZoomRate";
            this.numImgZoomRate.ShowControl = false;
            this.numImgZoomRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numImgZoomRate.Value = new decimal(new int[] { 100, 0, 0, 0 });
            this.numImgZoomRate.ValueChanged += new AntdUI.DecimalEventHandler(this.numImgZoomRate_ValueChanged);
            // 
            // btnZoomUp
            // 
            resources.ApplyResources(this.btnZoomUp, "btnZoomUp");
            this.btnZoomUp.IconRatio = 0.9F;
            this.btnZoomUp.IconSvg = resources.GetString("btnZoomUp.IconSvg");
            this.btnZoomUp.Name = "btnZoomUp";
            this.btnZoomUp.Click += new System.EventHandler(this.btnZoomUp_Click);
            // 
            // btnZoomDn
            // 
            resources.ApplyResources(this.btnZoomDn, "btnZoomDn");
            this.btnZoomDn.IconRatio = 0.9F;
            this.btnZoomDn.IconSvg = resources.GetString("btnZoomDn.IconSvg");
            this.btnZoomDn.Name = "btnZoomDn";
            this.btnZoomDn.Click += new System.EventHandler(this.btnZoomDn_Click);
            // 
            // btnOpenFile
            // 
            resources.ApplyResources(this.btnOpenFile, "btnOpenFile");
            this.btnOpenFile.IconRatio = 0.9F;
            this.btnOpenFile.IconSvg = resources.GetString("btnOpenFile.IconSvg");
            this.btnOpenFile.Name = "btnOpenFile";
            this.btnOpenFile.WaveSize = 1;
            this.btnOpenFile.Click += new System.EventHandler(this.btnOpenFile_Click);
            // 
            // btnSetCutAreas
            // 
            resources.ApplyResources(this.btnSetCutAreas, "btnSetCutAreas");
            this.btnSetCutAreas.IconRatio = 0.9F;
            this.btnSetCutAreas.IconSvg = resources.GetString("btnSetCutAreas.IconSvg");
            this.btnSetCutAreas.Name = "btnSetCutAreas";
            this.btnSetCutAreas.WaveSize = 1;
            this.btnSetCutAreas.Click += new System.EventHandler(this.btnSetCutAreas_Click);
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
            // PictureExtractPage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panelHeader);
            this.Name = "PictureExtractPage";
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panelHeader.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.panelBody.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPreview)).EndInit();
            this.panelToolBar.ResumeLayout(false);
            this.panelZoom.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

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
        private AntdUI.Input txtSaveToDir;
        private System.Windows.Forms.Button btnSaveToDir;
        private System.Windows.Forms.RichTextBox rtbLog;
        private System.Windows.Forms.Panel panelToolBar;
        private System.Windows.Forms.Panel panelBody;
        private AntdUI.Button btnSetCutAreas;
        private AntdUI.Button btnOpenFile;
        private System.Windows.Forms.PictureBox pictureBoxPreview;
        private AntdUI.Panel panelZoom;
        private AntdUI.InputNumber numImgZoomRate;
        private AntdUI.Button btnZoomUp;
        private AntdUI.Button btnZoomDn;
    }
}
