namespace PictureOcrCore
{
    partial class PhotoOCRPage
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
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PhotoOCRPage));
            AntdUI.Tabs.StyleLine styleLine1 = new AntdUI.Tabs.StyleLine();
            AntdUI.SegmentedItem segmentedItem1 = new AntdUI.SegmentedItem();
            AntdUI.SegmentedItem segmentedItem2 = new AntdUI.SegmentedItem();
            AntdUI.Tabs.StyleLine styleLine2 = new AntdUI.Tabs.StyleLine();
            splitContainer1 = new System.Windows.Forms.SplitContainer();
            pictureBoxForOCR = new System.Windows.Forms.PictureBox();
            tabs1 = new AntdUI.Tabs();
            tpText = new AntdUI.TabPage();
            txtOcrResult = new System.Windows.Forms.RichTextBox();
            tpHtml = new AntdUI.TabPage();
            webView21 = new Microsoft.Web.WebView2.WinForms.WebView2();
            alertMsg = new AntdUI.Alert();
            btnDetectText = new AntdUI.Button();
            txtPath = new AntdUI.Input();
            btnBrowser = new System.Windows.Forms.Button();
            fbdSelectFolder = new System.Windows.Forms.FolderBrowserDialog();
            chkContainsSubFolder = new System.Windows.Forms.CheckBox();
            cboSaveType = new AntdUI.Select();
            txtSaveTo = new AntdUI.Input();
            btnSaveTo = new System.Windows.Forms.Button();
            panelHeader = new System.Windows.Forms.Panel();
            cboDetectType = new AntdUI.Select();
            panel2 = new System.Windows.Forms.Panel();
            panel7 = new System.Windows.Forms.Panel();
            segmentedMain = new AntdUI.Segmented();
            btnPlugin = new AntdUI.Button();
            lblTitle = new System.Windows.Forms.Label();
            txtPdfPageRange = new AntdUI.Input();
            tabControl = new AntdUI.Tabs();
            tabPage1 = new AntdUI.TabPage();
            toolStrip1 = new System.Windows.Forms.ToolStrip();
            toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            tsmiSelectPictureFile = new System.Windows.Forms.ToolStripMenuItem();
            tsmiPastePicture = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            tsmiPrevFile = new System.Windows.Forms.ToolStripMenuItem();
            tsmiNextFile = new System.Windows.Forms.ToolStripMenuItem();
            tsbOpenPicture = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            tsbPaste = new System.Windows.Forms.ToolStripButton();
            tsbCaptureScreen = new System.Windows.Forms.ToolStripButton();
            tsbCaptureScreen2 = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            tsbPrevFile = new System.Windows.Forms.ToolStripButton();
            tsbNextFile = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            tsbZoomDn = new System.Windows.Forms.ToolStripButton();
            tslZoomRate = new System.Windows.Forms.ToolStripLabel();
            tsbZoomUp = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            tsbSetDetectArea = new System.Windows.Forms.ToolStripButton();
            帮助LToolStripButton = new System.Windows.Forms.ToolStripButton();
            tabPage2 = new AntdUI.TabPage();
            panel1 = new System.Windows.Forms.GroupBox();
            panelNoRegistInfo = new System.Windows.Forms.Panel();
            btnShowAboutForm = new System.Windows.Forms.Button();
            fenratraLogBox = new DranoNiaCommon.ControlEx.FenratraLogBox();
            panelBatchCondition = new System.Windows.Forms.TableLayoutPanel();
            panel3 = new System.Windows.Forms.Panel();
            panel4 = new System.Windows.Forms.Panel();
            panel6 = new System.Windows.Forms.Panel();
            txtFileNameFilter = new AntdUI.Input();
            panel5 = new System.Windows.Forms.Panel();
            txtRenamePattern = new AntdUI.Input();
            chkModifyFileName = new AntdUI.Checkbox();
            cmsPlugin = new System.Windows.Forms.ContextMenuStrip(components);
            tsmiSelectPluginFile = new System.Windows.Forms.ToolStripMenuItem();
            tsmiSetDetectArea = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            tsmiDataConverter = new System.Windows.Forms.ToolStripMenuItem();
            tsmiTableCompareTool = new System.Windows.Forms.ToolStripMenuItem();
            tsmiMergePdfDetectResult = new System.Windows.Forms.ToolStripMenuItem();
            tsmiBatchFileRename = new System.Windows.Forms.ToolStripMenuItem();
            tsmiSplitPicture = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)splitContainer1).BeginInit();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBoxForOCR).BeginInit();
            tabs1.SuspendLayout();
            tpText.SuspendLayout();
            tpHtml.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)webView21).BeginInit();
            panelHeader.SuspendLayout();
            panel2.SuspendLayout();
            panel7.SuspendLayout();
            tabControl.SuspendLayout();
            tabPage1.SuspendLayout();
            toolStrip1.SuspendLayout();
            tabPage2.SuspendLayout();
            panel1.SuspendLayout();
            panelNoRegistInfo.SuspendLayout();
            panelBatchCondition.SuspendLayout();
            panel3.SuspendLayout();
            panel4.SuspendLayout();
            panel6.SuspendLayout();
            panel5.SuspendLayout();
            cmsPlugin.SuspendLayout();
            SuspendLayout();
            // 
            // splitContainer1
            // 
            resources.ApplyResources(splitContainer1, "splitContainer1");
            splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            splitContainer1.Panel1.AllowDrop = true;
            resources.ApplyResources(splitContainer1.Panel1, "splitContainer1.Panel1");
            splitContainer1.Panel1.BackColor = System.Drawing.Color.White;
            splitContainer1.Panel1.Controls.Add(pictureBoxForOCR);
            splitContainer1.Panel1.Click += tsbOpenPicture_Click;
            splitContainer1.Panel1.DragDrop += pictureBoxForOCR_DragDrop;
            splitContainer1.Panel1.DragEnter += pictureBoxForOCR_DragEnter;
            // 
            // splitContainer1.Panel2
            // 
            splitContainer1.Panel2.Controls.Add(tabs1);
            splitContainer1.Panel2.Controls.Add(alertMsg);
            // 
            // pictureBoxForOCR
            // 
            resources.ApplyResources(pictureBoxForOCR, "pictureBoxForOCR");
            pictureBoxForOCR.Name = "pictureBoxForOCR";
            pictureBoxForOCR.TabStop = false;
            pictureBoxForOCR.DragDrop += pictureBoxForOCR_DragDrop;
            pictureBoxForOCR.DragEnter += pictureBoxForOCR_DragEnter;
            pictureBoxForOCR.Paint += pictureBoxForOCR_Paint;
            // 
            // tabs1
            // 
            tabs1.Controls.Add(tpText);
            tabs1.Controls.Add(tpHtml);
            resources.ApplyResources(tabs1, "tabs1");
            tabs1.Name = "tabs1";
            tabs1.Pages.Add(tpText);
            tabs1.Pages.Add(tpHtml);
            tabs1.SelectedIndex = 1;
            tabs1.Style = styleLine1;
            // 
            // tpText
            // 
            tpText.Controls.Add(txtOcrResult);
            resources.ApplyResources(tpText, "tpText");
            tpText.Name = "tpText";
            // 
            // txtOcrResult
            // 
            txtOcrResult.BackColor = System.Drawing.Color.OldLace;
            txtOcrResult.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(txtOcrResult, "txtOcrResult");
            txtOcrResult.Name = "txtOcrResult";
            txtOcrResult.LinkClicked += txtOcrResult_LinkClicked;
            // 
            // tpHtml
            // 
            tpHtml.Controls.Add(webView21);
            resources.ApplyResources(tpHtml, "tpHtml");
            tpHtml.Name = "tpHtml";
            tpHtml.Showed = true;
            // 
            // webView21
            // 
            webView21.AllowExternalDrop = true;
            webView21.CreationProperties = null;
            webView21.DefaultBackgroundColor = System.Drawing.Color.White;
            resources.ApplyResources(webView21, "webView21");
            webView21.Name = "webView21";
            webView21.ZoomFactor = 1D;
            // 
            // alertMsg
            // 
            resources.ApplyResources(alertMsg, "alertMsg");
            alertMsg.Name = "alertMsg";
            // 
            // btnDetectText
            // 
            resources.ApplyResources(btnDetectText, "btnDetectText");
            btnDetectText.Name = "btnDetectText";
            btnDetectText.Type = AntdUI.TTypeMini.Primary;
            btnDetectText.WaveSize = 1;
            btnDetectText.Click += tsbDetectText_Click;
            // 
            // txtPath
            // 
            txtPath.AllowDrop = true;
            resources.ApplyResources(txtPath, "txtPath");
            txtPath.Name = "txtPath";
            txtPath.WaveSize = 1;
            txtPath.DragDrop += txtPath_DragDrop;
            txtPath.DragEnter += txtPath_DragEnter;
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
            // cboSaveType
            // 
            resources.ApplyResources(cboSaveType, "cboSaveType");
            cboSaveType.List = true;
            cboSaveType.Name = "cboSaveType";
            cboSaveType.WaveSize = 1;
            // 
            // txtSaveTo
            // 
            txtSaveTo.AllowDrop = true;
            resources.ApplyResources(txtSaveTo, "txtSaveTo");
            txtSaveTo.Name = "txtSaveTo";
            txtSaveTo.WaveSize = 1;
            txtSaveTo.DragDrop += txtPath_DragDrop;
            txtSaveTo.DragEnter += txtPath_DragEnter;
            // 
            // btnSaveTo
            // 
            resources.ApplyResources(btnSaveTo, "btnSaveTo");
            btnSaveTo.Name = "btnSaveTo";
            btnSaveTo.Click += btnSaveTo_Click;
            // 
            // panelHeader
            // 
            panelHeader.BackColor = System.Drawing.Color.MediumSpringGreen;
            panelHeader.Controls.Add(cboDetectType);
            panelHeader.Controls.Add(panel2);
            panelHeader.Controls.Add(btnDetectText);
            resources.ApplyResources(panelHeader, "panelHeader");
            panelHeader.Name = "panelHeader";
            // 
            // cboDetectType
            // 
            resources.ApplyResources(cboDetectType, "cboDetectType");
            cboDetectType.List = true;
            cboDetectType.MaxCount = 10;
            cboDetectType.Name = "cboDetectType";
            cboDetectType.WaveSize = 1;
            cboDetectType.SelectedIndexChanged += new AntdUI.IntEventHandler(cboDetectType_SelectedIndexChanged);
            // 
            // panel2
            // 
            panel2.Controls.Add(panel7);
            panel2.Controls.Add(lblTitle);
            resources.ApplyResources(panel2, "panel2");
            panel2.Name = "panel2";
            // 
            // panel7
            // 
            panel7.Controls.Add(segmentedMain);
            panel7.Controls.Add(btnPlugin);
            resources.ApplyResources(panel7, "panel7");
            panel7.Name = "panel7";
            // 
            // segmentedMain
            // 
            segmentedMain.BackActive = System.Drawing.Color.FromArgb(80, 203, 58);
            resources.ApplyResources(segmentedMain, "segmentedMain");
            segmentedMain.Full = true;
            segmentedItem1.Text = "单张识别";
            segmentedItem2.Text = "批量识别";
            segmentedMain.Items.Add(segmentedItem1);
            segmentedMain.Items.Add(segmentedItem2);
            segmentedMain.Name = "segmentedMain";
            segmentedMain.SelectIndex = 0;
            segmentedMain.SelectIndexChanged += segmentedMain_SelectIndexChanged;
            // 
            // btnPlugin
            // 
            resources.ApplyResources(btnPlugin, "btnPlugin");
            btnPlugin.Name = "btnPlugin";
            btnPlugin.ShowArrow = true;
            btnPlugin.Type = AntdUI.TTypeMini.Warn;
            btnPlugin.WaveSize = 1;
            btnPlugin.Click += btnPlugin_Click;
            // 
            // lblTitle
            // 
            lblTitle.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(lblTitle, "lblTitle");
            lblTitle.ForeColor = System.Drawing.Color.Blue;
            lblTitle.Name = "lblTitle";
            // 
            // txtPdfPageRange
            // 
            resources.ApplyResources(txtPdfPageRange, "txtPdfPageRange");
            txtPdfPageRange.Name = "txtPdfPageRange";
            txtPdfPageRange.PrefixFore = System.Drawing.Color.FromArgb(17, 73, 149);
            txtPdfPageRange.SelectionStart = 1;
            txtPdfPageRange.WaveSize = 1;
            // 
            // tabControl
            // 
            tabControl.Controls.Add(tabPage1);
            tabControl.Controls.Add(tabPage2);
            resources.ApplyResources(tabControl, "tabControl");
            tabControl.Name = "tabControl";
            tabControl.Pages.Add(tabPage1);
            tabControl.Pages.Add(tabPage2);
            tabControl.Style = styleLine2;
            tabControl.TabMenuVisible = false;
            tabControl.SelectedIndexChanged += tabControl_SelectedIndexChanged;
            // 
            // tabPage1
            // 
            tabPage1.Controls.Add(splitContainer1);
            tabPage1.Controls.Add(toolStrip1);
            resources.ApplyResources(tabPage1, "tabPage1");
            tabPage1.Name = "tabPage1";
            tabPage1.Showed = true;
            // 
            // toolStrip1
            // 
            resources.ApplyResources(toolStrip1, "toolStrip1");
            toolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripDropDownButton1, tsbOpenPicture, toolStripSeparator, tsbPaste, tsbCaptureScreen, tsbCaptureScreen2, toolStripSeparator1, tsbPrevFile, tsbNextFile, toolStripSeparator4, tsbZoomDn, tslZoomRate, tsbZoomUp, toolStripSeparator2, tsbSetDetectArea, 帮助LToolStripButton });
            toolStrip1.Name = "toolStrip1";
            // 
            // toolStripDropDownButton1
            // 
            toolStripDropDownButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { tsmiSelectPictureFile, tsmiPastePicture, toolStripSeparator3, tsmiPrevFile, tsmiNextFile });
            resources.ApplyResources(toolStripDropDownButton1, "toolStripDropDownButton1");
            toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            // 
            // tsmiSelectPictureFile
            // 
            tsmiSelectPictureFile.Name = "tsmiSelectPictureFile";
            resources.ApplyResources(tsmiSelectPictureFile, "tsmiSelectPictureFile");
            tsmiSelectPictureFile.Click += tsbOpenPicture_Click;
            // 
            // tsmiPastePicture
            // 
            tsmiPastePicture.Name = "tsmiPastePicture";
            resources.ApplyResources(tsmiPastePicture, "tsmiPastePicture");
            tsmiPastePicture.Click += tsbPaste_Click;
            // 
            // toolStripSeparator3
            // 
            toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(toolStripSeparator3, "toolStripSeparator3");
            // 
            // tsmiPrevFile
            // 
            tsmiPrevFile.Name = "tsmiPrevFile";
            resources.ApplyResources(tsmiPrevFile, "tsmiPrevFile");
            tsmiPrevFile.Click += tsbPrevFile_Click;
            // 
            // tsmiNextFile
            // 
            tsmiNextFile.Name = "tsmiNextFile";
            resources.ApplyResources(tsmiNextFile, "tsmiNextFile");
            tsmiNextFile.Click += tsbNextFile_Click;
            // 
            // tsbOpenPicture
            // 
            resources.ApplyResources(tsbOpenPicture, "tsbOpenPicture");
            tsbOpenPicture.Name = "tsbOpenPicture";
            tsbOpenPicture.Click += tsbOpenPicture_Click;
            // 
            // toolStripSeparator
            // 
            toolStripSeparator.Name = "toolStripSeparator";
            resources.ApplyResources(toolStripSeparator, "toolStripSeparator");
            // 
            // tsbPaste
            // 
            resources.ApplyResources(tsbPaste, "tsbPaste");
            tsbPaste.Name = "tsbPaste";
            tsbPaste.Click += tsbPaste_Click;
            // 
            // tsbCaptureScreen
            // 
            tsbCaptureScreen.AutoToolTip = false;
            tsbCaptureScreen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(tsbCaptureScreen, "tsbCaptureScreen");
            tsbCaptureScreen.Name = "tsbCaptureScreen";
            tsbCaptureScreen.Click += tsbCaptureScreen_Click;
            // 
            // tsbCaptureScreen2
            // 
            tsbCaptureScreen2.CheckOnClick = true;
            tsbCaptureScreen2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(tsbCaptureScreen2, "tsbCaptureScreen2");
            tsbCaptureScreen2.Name = "tsbCaptureScreen2";
            tsbCaptureScreen2.CheckedChanged += tsbCaptureScreen2_CheckedChanged;
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(toolStripSeparator1, "toolStripSeparator1");
            // 
            // tsbPrevFile
            // 
            tsbPrevFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(tsbPrevFile, "tsbPrevFile");
            tsbPrevFile.Name = "tsbPrevFile";
            tsbPrevFile.Click += tsbPrevFile_Click;
            // 
            // tsbNextFile
            // 
            tsbNextFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(tsbNextFile, "tsbNextFile");
            tsbNextFile.Name = "tsbNextFile";
            tsbNextFile.Click += tsbNextFile_Click;
            // 
            // toolStripSeparator4
            // 
            toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(toolStripSeparator4, "toolStripSeparator4");
            // 
            // tsbZoomDn
            // 
            tsbZoomDn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(tsbZoomDn, "tsbZoomDn");
            tsbZoomDn.Name = "tsbZoomDn";
            tsbZoomDn.Click += tsbZoomDn_Click;
            // 
            // tslZoomRate
            // 
            tslZoomRate.Name = "tslZoomRate";
            resources.ApplyResources(tslZoomRate, "tslZoomRate");
            tslZoomRate.TextChanged += tslZoomRate_TextChanged;
            // 
            // tsbZoomUp
            // 
            tsbZoomUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(tsbZoomUp, "tsbZoomUp");
            tsbZoomUp.Name = "tsbZoomUp";
            tsbZoomUp.Click += tsbZoomUp_Click;
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(toolStripSeparator2, "toolStripSeparator2");
            // 
            // tsbSetDetectArea
            // 
            tsbSetDetectArea.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(tsbSetDetectArea, "tsbSetDetectArea");
            tsbSetDetectArea.Name = "tsbSetDetectArea";
            tsbSetDetectArea.Click += tsmiSetDetectArea_Click;
            // 
            // 帮助LToolStripButton
            // 
            帮助LToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(帮助LToolStripButton, "帮助LToolStripButton");
            帮助LToolStripButton.Name = "帮助LToolStripButton";
            // 
            // tabPage2
            // 
            tabPage2.BackColor = System.Drawing.Color.White;
            tabPage2.Controls.Add(panel1);
            tabPage2.Controls.Add(panelBatchCondition);
            resources.ApplyResources(tabPage2, "tabPage2");
            tabPage2.Name = "tabPage2";
            // 
            // panel1
            // 
            panel1.Controls.Add(panelNoRegistInfo);
            panel1.Controls.Add(fenratraLogBox);
            resources.ApplyResources(panel1, "panel1");
            panel1.Name = "panel1";
            panel1.TabStop = false;
            // 
            // panelNoRegistInfo
            // 
            panelNoRegistInfo.Controls.Add(btnShowAboutForm);
            resources.ApplyResources(panelNoRegistInfo, "panelNoRegistInfo");
            panelNoRegistInfo.Name = "panelNoRegistInfo";
            // 
            // btnShowAboutForm
            // 
            resources.ApplyResources(btnShowAboutForm, "btnShowAboutForm");
            btnShowAboutForm.ForeColor = System.Drawing.Color.Red;
            btnShowAboutForm.Name = "btnShowAboutForm";
            btnShowAboutForm.UseVisualStyleBackColor = true;
            btnShowAboutForm.Click += btnShowAboutForm_Click;
            // 
            // fenratraLogBox
            // 
            fenratraLogBox.BackColor = System.Drawing.Color.White;
            fenratraLogBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(fenratraLogBox, "fenratraLogBox");
            fenratraLogBox.Name = "fenratraLogBox";
            fenratraLogBox.ReadOnly = true;
            // 
            // panelBatchCondition
            // 
            resources.ApplyResources(panelBatchCondition, "panelBatchCondition");
            panelBatchCondition.Controls.Add(panel3, 1, 0);
            panelBatchCondition.Controls.Add(panel4, 1, 2);
            panelBatchCondition.Controls.Add(btnBrowser, 0, 0);
            panelBatchCondition.Controls.Add(btnSaveTo, 0, 2);
            panelBatchCondition.Controls.Add(panel6, 1, 1);
            panelBatchCondition.Controls.Add(panel5, 0, 3);
            panelBatchCondition.Name = "panelBatchCondition";
            // 
            // panel3
            // 
            panel3.Controls.Add(txtPath);
            panel3.Controls.Add(chkContainsSubFolder);
            resources.ApplyResources(panel3, "panel3");
            panel3.Name = "panel3";
            // 
            // panel4
            // 
            panel4.Controls.Add(txtSaveTo);
            panel4.Controls.Add(cboSaveType);
            resources.ApplyResources(panel4, "panel4");
            panel4.Name = "panel4";
            // 
            // panel6
            // 
            resources.ApplyResources(panel6, "panel6");
            panel6.Controls.Add(txtFileNameFilter);
            panel6.Name = "panel6";
            // 
            // txtFileNameFilter
            // 
            resources.ApplyResources(txtFileNameFilter, "txtFileNameFilter");
            txtFileNameFilter.Name = "txtFileNameFilter";
            txtFileNameFilter.WaveSize = 1;
            // 
            // panel5
            // 
            panelBatchCondition.SetColumnSpan(panel5, 2);
            panel5.Controls.Add(txtRenamePattern);
            panel5.Controls.Add(chkModifyFileName);
            panel5.Controls.Add(txtPdfPageRange);
            resources.ApplyResources(panel5, "panel5");
            panel5.Name = "panel5";
            // 
            // txtRenamePattern
            // 
            resources.ApplyResources(txtRenamePattern, "txtRenamePattern");
            txtRenamePattern.Name = "txtRenamePattern";
            txtRenamePattern.WaveSize = 1;
            // 
            // chkModifyFileName
            // 
            chkModifyFileName.AutoSizeMode = AntdUI.TAutoSize.Auto;
            resources.ApplyResources(chkModifyFileName, "chkModifyFileName");
            chkModifyFileName.Name = "chkModifyFileName";
            chkModifyFileName.CheckedChanged += chkModifyFileName_CheckedChanged;
            // 
            // cmsPlugin
            // 
            resources.ApplyResources(cmsPlugin, "cmsPlugin");
            cmsPlugin.ImageScalingSize = new System.Drawing.Size(20, 20);
            cmsPlugin.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { tsmiSelectPluginFile, tsmiSetDetectArea, toolStripSeparator5, tsmiDataConverter, tsmiTableCompareTool, tsmiMergePdfDetectResult, tsmiBatchFileRename, tsmiSplitPicture });
            cmsPlugin.Name = "cmsPlugin";
            // 
            // tsmiSelectPluginFile
            // 
            tsmiSelectPluginFile.Name = "tsmiSelectPluginFile";
            resources.ApplyResources(tsmiSelectPluginFile, "tsmiSelectPluginFile");
            tsmiSelectPluginFile.Click += tsmiSelectPluginFile_Click;
            // 
            // tsmiSetDetectArea
            // 
            tsmiSetDetectArea.Name = "tsmiSetDetectArea";
            resources.ApplyResources(tsmiSetDetectArea, "tsmiSetDetectArea");
            tsmiSetDetectArea.Click += tsmiSetDetectArea_Click;
            // 
            // toolStripSeparator5
            // 
            toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(toolStripSeparator5, "toolStripSeparator5");
            // 
            // tsmiDataConverter
            // 
            tsmiDataConverter.Name = "tsmiDataConverter";
            resources.ApplyResources(tsmiDataConverter, "tsmiDataConverter");
            tsmiDataConverter.Click += tsmiDataConverter_Click;
            // 
            // tsmiTableCompareTool
            // 
            tsmiTableCompareTool.Name = "tsmiTableCompareTool";
            resources.ApplyResources(tsmiTableCompareTool, "tsmiTableCompareTool");
            tsmiTableCompareTool.Click += tsmiTableCompareTool_Click;
            // 
            // tsmiMergePdfDetectResult
            // 
            tsmiMergePdfDetectResult.Name = "tsmiMergePdfDetectResult";
            resources.ApplyResources(tsmiMergePdfDetectResult, "tsmiMergePdfDetectResult");
            tsmiMergePdfDetectResult.Click += tsmiMergePdfDetectResult_Click;
            // 
            // tsmiBatchFileRename
            // 
            tsmiBatchFileRename.Name = "tsmiBatchFileRename";
            resources.ApplyResources(tsmiBatchFileRename, "tsmiBatchFileRename");
            tsmiBatchFileRename.Click += tsmiBatchFileRename_Click;
            // 
            // tsmiSplitPicture
            // 
            tsmiSplitPicture.Name = "tsmiSplitPicture";
            resources.ApplyResources(tsmiSplitPicture, "tsmiSplitPicture");
            tsmiSplitPicture.Click += tsmiSplitPicture_Click;
            // 
            // PhotoOCRPage
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            Controls.Add(tabControl);
            Controls.Add(panelHeader);
            Name = "PhotoOCRPage";
            Load += PhotoOCRPage_Load;
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer1).EndInit();
            splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)pictureBoxForOCR).EndInit();
            tabs1.ResumeLayout(false);
            tpText.ResumeLayout(false);
            tpHtml.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)webView21).EndInit();
            panelHeader.ResumeLayout(false);
            panel2.ResumeLayout(false);
            panel7.ResumeLayout(false);
            tabControl.ResumeLayout(false);
            tabPage1.ResumeLayout(false);
            tabPage1.PerformLayout();
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            tabPage2.ResumeLayout(false);
            panel1.ResumeLayout(false);
            panelNoRegistInfo.ResumeLayout(false);
            panelBatchCondition.ResumeLayout(false);
            panelBatchCondition.PerformLayout();
            panel3.ResumeLayout(false);
            panel3.PerformLayout();
            panel4.ResumeLayout(false);
            panel6.ResumeLayout(false);
            panel5.ResumeLayout(false);
            panel5.PerformLayout();
            cmsPlugin.ResumeLayout(false);
            ResumeLayout(false);
        }

        private AntdUI.Button btnDetectText;
        private AntdUI.Input txtPath;
        private System.Windows.Forms.Button btnBrowser;
        private System.Windows.Forms.FolderBrowserDialog fbdSelectFolder;
        private System.Windows.Forms.CheckBox chkContainsSubFolder;
        private System.Windows.Forms.Panel panelHeader;
        private System.Windows.Forms.Label lblTitle;
        private AntdUI.Tabs tabControl;
        private AntdUI.TabPage tabPage1;
        private AntdUI.TabPage tabPage2;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbOpenPicture;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator;
        private System.Windows.Forms.ToolStripButton tsbPaste;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton 帮助LToolStripButton;
        private System.Windows.Forms.PictureBox pictureBoxForOCR;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton1;
        private System.Windows.Forms.ToolStripMenuItem tsmiSelectPictureFile;
        private System.Windows.Forms.ToolStripMenuItem tsmiPastePicture;
        private System.Windows.Forms.GroupBox panel1;
        private DranoNiaCommon.ControlEx.FenratraLogBox fenratraLogBox;
        private AntdUI.Input txtSaveTo;
        private System.Windows.Forms.Button btnSaveTo;
        private AntdUI.Select cboSaveType;
        private AntdUI.Select cboDetectType;
        private System.Windows.Forms.RichTextBox txtOcrResult;
        private System.Windows.Forms.Panel panelNoRegistInfo;
        private System.Windows.Forms.Button btnShowAboutForm;
        private AntdUI.Button btnPlugin;
        private System.Windows.Forms.ToolStripButton tsbPrevFile;
        private System.Windows.Forms.ToolStripButton tsbNextFile;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem tsmiPrevFile;
        private System.Windows.Forms.ToolStripMenuItem tsmiNextFile;
        private AntdUI.Input txtPdfPageRange;
        private System.Windows.Forms.Panel panel2;
        private AntdUI.Segmented segmentedMain;
        private System.Windows.Forms.ContextMenuStrip cmsPlugin;
        private System.Windows.Forms.ToolStripMenuItem tsmiSelectPluginFile;
        private System.Windows.Forms.ToolStripMenuItem tsmiSetDetectArea;
        private System.Windows.Forms.TableLayoutPanel panelBatchCondition;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel5;
        private AntdUI.Checkbox chkModifyFileName;
        private System.Windows.Forms.ToolStripButton tsbSetDetectArea;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton tsbZoomDn;
        private System.Windows.Forms.ToolStripLabel tslZoomRate;
        private System.Windows.Forms.ToolStripButton tsbZoomUp;
        private AntdUI.Input txtFileNameFilter;
        private System.Windows.Forms.Panel panel6;
        private AntdUI.Input txtRenamePattern;
        private System.Windows.Forms.ToolStripMenuItem tsmiDataConverter;
        private System.Windows.Forms.ToolStripButton tsbCaptureScreen;
        private System.Windows.Forms.ToolStripMenuItem tsmiTableCompareTool;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.ToolStripButton tsbCaptureScreen2;
        private AntdUI.Alert alertMsg;
        private AntdUI.Tabs tabs1;
        private AntdUI.TabPage tpText;
        private AntdUI.TabPage tpHtml;
        private Microsoft.Web.WebView2.WinForms.WebView2 webView21;
        private System.Windows.Forms.ToolStripMenuItem tsmiMergePdfDetectResult;
        private System.Windows.Forms.ToolStripMenuItem tsmiBatchFileRename;
        private System.Windows.Forms.ToolStripMenuItem tsmiSplitPicture;
    }
}
