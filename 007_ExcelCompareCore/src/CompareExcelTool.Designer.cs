namespace ExcelCompareCore
{
    partial class CompareExcelTool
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelHeader = new System.Windows.Forms.Panel();
            this.cboCellFormula = new System.Windows.Forms.ComboBox();
            this.btnCompare = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tabControlLeft = new System.Windows.Forms.TabControl();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.txtCompLeftSheet = new System.Windows.Forms.TextBox();
            this.txtCompLeftFile = new System.Windows.Forms.TextBox();
            this.btnSelectLeftFile = new System.Windows.Forms.Button();
            this.tabControlRight = new System.Windows.Forms.TabControl();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.txtCompRightSheet = new System.Windows.Forms.TextBox();
            this.txtCompRightFile = new System.Windows.Forms.TextBox();
            this.btnSelectRightFile = new System.Windows.Forms.Button();
            this.cmsForGrid = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiCompareByOrder = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCompareByFullRowValue = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiTextDiff = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiSetKeyField = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiSameRows = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDiffRows = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiHideSameRows = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiExportResult = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiTextDiffByRow = new System.Windows.Forms.ToolStripMenuItem();
            this.panelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.cmsForGrid.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelHeader
            // 
            this.panelHeader.BackColor = System.Drawing.SystemColors.HotTrack;
            this.panelHeader.Controls.Add(this.cboCellFormula);
            this.panelHeader.Controls.Add(this.btnCompare);
            this.panelHeader.Controls.Add(this.label1);
            this.panelHeader.Controls.Add(this.lblTitle);
            this.panelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelHeader.Location = new System.Drawing.Point(0, 0);
            this.panelHeader.Margin = new System.Windows.Forms.Padding(2);
            this.panelHeader.Name = "panelHeader";
            this.panelHeader.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.panelHeader.Size = new System.Drawing.Size(1148, 55);
            this.panelHeader.TabIndex = 0;
            // 
            // cboCellFormula
            // 
            this.cboCellFormula.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cboCellFormula.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCellFormula.FormattingEnabled = true;
            this.cboCellFormula.Items.AddRange(new object[] {
            "比较公式自身",
            "比较公式计算结果"});
            this.cboCellFormula.Location = new System.Drawing.Point(715, 14);
            this.cboCellFormula.Name = "cboCellFormula";
            this.cboCellFormula.Size = new System.Drawing.Size(235, 32);
            this.cboCellFormula.TabIndex = 2;
            // 
            // btnCompare
            // 
            this.btnCompare.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnCompare.Location = new System.Drawing.Point(988, 5);
            this.btnCompare.Margin = new System.Windows.Forms.Padding(2);
            this.btnCompare.Name = "btnCompare";
            this.btnCompare.Size = new System.Drawing.Size(156, 45);
            this.btnCompare.TabIndex = 1;
            this.btnCompare.Text = "开始比较";
            this.btnCompare.UseVisualStyleBackColor = true;
            this.btnCompare.Click += new System.EventHandler(this.btnCompare_Click);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(523, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(179, 24);
            this.label1.TabIndex = 3;
            this.label1.Text = "Excel数据中有公式时";
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblTitle.Font = new System.Drawing.Font("Microsoft YaHei UI", 13.8F, System.Drawing.FontStyle.Bold);
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(4, 5);
            this.lblTitle.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(453, 45);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "比较两个Excel表格数据的差异";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 55);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(2);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.tabControlLeft);
            this.splitContainer1.Panel1.Controls.Add(this.panel3);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.tabControlRight);
            this.splitContainer1.Panel2.Controls.Add(this.panel4);
            this.splitContainer1.Size = new System.Drawing.Size(1148, 683);
            this.splitContainer1.SplitterDistance = 561;
            this.splitContainer1.TabIndex = 1;
            // 
            // tabControlLeft
            // 
            this.tabControlLeft.AllowDrop = true;
            this.tabControlLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlLeft.Location = new System.Drawing.Point(0, 81);
            this.tabControlLeft.Margin = new System.Windows.Forms.Padding(2);
            this.tabControlLeft.Name = "tabControlLeft";
            this.tabControlLeft.SelectedIndex = 0;
            this.tabControlLeft.Size = new System.Drawing.Size(561, 602);
            this.tabControlLeft.TabIndex = 2;
            this.tabControlLeft.SelectedIndexChanged += new System.EventHandler(this.tabControlLeft_SelectedIndexChanged);
            this.tabControlLeft.DragDrop += new System.Windows.Forms.DragEventHandler(this.file_DragDrop);
            this.tabControlLeft.DragEnter += new System.Windows.Forms.DragEventHandler(this.file_DragEnter);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.label2);
            this.panel3.Controls.Add(this.txtCompLeftSheet);
            this.panel3.Controls.Add(this.txtCompLeftFile);
            this.panel3.Controls.Add(this.btnSelectLeftFile);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Margin = new System.Windows.Forms.Padding(2);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(561, 81);
            this.panel3.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(9, 44);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(101, 29);
            this.label2.TabIndex = 2;
            this.label2.Text = "工作表";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtCompLeftSheet
            // 
            this.txtCompLeftSheet.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCompLeftSheet.Location = new System.Drawing.Point(114, 42);
            this.txtCompLeftSheet.Margin = new System.Windows.Forms.Padding(2);
            this.txtCompLeftSheet.Name = "txtCompLeftSheet";
            this.txtCompLeftSheet.Size = new System.Drawing.Size(433, 31);
            this.txtCompLeftSheet.TabIndex = 1;
            // 
            // txtCompLeftFile
            // 
            this.txtCompLeftFile.AllowDrop = true;
            this.txtCompLeftFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCompLeftFile.Location = new System.Drawing.Point(114, 9);
            this.txtCompLeftFile.Margin = new System.Windows.Forms.Padding(2);
            this.txtCompLeftFile.Name = "txtCompLeftFile";
            this.txtCompLeftFile.Size = new System.Drawing.Size(433, 31);
            this.txtCompLeftFile.TabIndex = 1;
            this.txtCompLeftFile.DragDrop += new System.Windows.Forms.DragEventHandler(this.file_DragDrop);
            this.txtCompLeftFile.DragEnter += new System.Windows.Forms.DragEventHandler(this.file_DragEnter);
            // 
            // btnSelectLeftFile
            // 
            this.btnSelectLeftFile.Location = new System.Drawing.Point(9, 2);
            this.btnSelectLeftFile.Margin = new System.Windows.Forms.Padding(2);
            this.btnSelectLeftFile.Name = "btnSelectLeftFile";
            this.btnSelectLeftFile.Size = new System.Drawing.Size(101, 38);
            this.btnSelectLeftFile.TabIndex = 0;
            this.btnSelectLeftFile.Text = "文件1";
            this.btnSelectLeftFile.UseVisualStyleBackColor = true;
            this.btnSelectLeftFile.Click += new System.EventHandler(this.btnSelectLeftFile_Click);
            // 
            // tabControlRight
            // 
            this.tabControlRight.AllowDrop = true;
            this.tabControlRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlRight.Location = new System.Drawing.Point(0, 79);
            this.tabControlRight.Margin = new System.Windows.Forms.Padding(2);
            this.tabControlRight.Name = "tabControlRight";
            this.tabControlRight.SelectedIndex = 0;
            this.tabControlRight.Size = new System.Drawing.Size(583, 604);
            this.tabControlRight.TabIndex = 3;
            this.tabControlRight.SelectedIndexChanged += new System.EventHandler(this.tabControlRight_SelectedIndexChanged);
            this.tabControlRight.DragDrop += new System.Windows.Forms.DragEventHandler(this.file_DragDrop);
            this.tabControlRight.DragEnter += new System.Windows.Forms.DragEventHandler(this.file_DragEnter);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.label3);
            this.panel4.Controls.Add(this.txtCompRightSheet);
            this.panel4.Controls.Add(this.txtCompRightFile);
            this.panel4.Controls.Add(this.btnSelectRightFile);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Margin = new System.Windows.Forms.Padding(2);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(583, 79);
            this.panel4.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(8, 44);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(101, 29);
            this.label3.TabIndex = 2;
            this.label3.Text = "工作表";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtCompRightSheet
            // 
            this.txtCompRightSheet.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCompRightSheet.Location = new System.Drawing.Point(116, 42);
            this.txtCompRightSheet.Margin = new System.Windows.Forms.Padding(2);
            this.txtCompRightSheet.Name = "txtCompRightSheet";
            this.txtCompRightSheet.Size = new System.Drawing.Size(452, 31);
            this.txtCompRightSheet.TabIndex = 1;
            // 
            // txtCompRightFile
            // 
            this.txtCompRightFile.AllowDrop = true;
            this.txtCompRightFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCompRightFile.Location = new System.Drawing.Point(116, 9);
            this.txtCompRightFile.Margin = new System.Windows.Forms.Padding(2);
            this.txtCompRightFile.Name = "txtCompRightFile";
            this.txtCompRightFile.Size = new System.Drawing.Size(452, 31);
            this.txtCompRightFile.TabIndex = 1;
            this.txtCompRightFile.DragDrop += new System.Windows.Forms.DragEventHandler(this.file_DragDrop);
            this.txtCompRightFile.DragEnter += new System.Windows.Forms.DragEventHandler(this.file_DragEnter);
            // 
            // btnSelectRightFile
            // 
            this.btnSelectRightFile.Location = new System.Drawing.Point(8, 2);
            this.btnSelectRightFile.Margin = new System.Windows.Forms.Padding(2);
            this.btnSelectRightFile.Name = "btnSelectRightFile";
            this.btnSelectRightFile.Size = new System.Drawing.Size(101, 38);
            this.btnSelectRightFile.TabIndex = 0;
            this.btnSelectRightFile.Text = "文件2";
            this.btnSelectRightFile.UseVisualStyleBackColor = true;
            this.btnSelectRightFile.Click += new System.EventHandler(this.btnSelectRightFile_Click);
            // 
            // cmsForGrid
            // 
            this.cmsForGrid.Font = new System.Drawing.Font("Microsoft YaHei UI", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmsForGrid.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cmsForGrid.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiCompareByOrder,
            this.tsmiCompareByFullRowValue,
            this.tsmiTextDiff,
            this.tsmiTextDiffByRow,
            this.toolStripSeparator2,
            this.tsmiSetKeyField,
            this.toolStripSeparator3,
            this.tsmiSameRows,
            this.tsmiDiffRows,
            this.tsmiHideSameRows,
            this.toolStripSeparator1,
            this.tsmiExportResult});
            this.cmsForGrid.Name = "cmsForGrid";
            this.cmsForGrid.Size = new System.Drawing.Size(297, 302);
            // 
            // tsmiCompareByOrder
            // 
            this.tsmiCompareByOrder.Name = "tsmiCompareByOrder";
            this.tsmiCompareByOrder.Size = new System.Drawing.Size(296, 28);
            this.tsmiCompareByOrder.Text = "按照数据原始顺序比较";
            this.tsmiCompareByOrder.Click += new System.EventHandler(this.tsmiCompareByOrder_Click);
            // 
            // tsmiCompareByFullRowValue
            // 
            this.tsmiCompareByFullRowValue.Name = "tsmiCompareByFullRowValue";
            this.tsmiCompareByFullRowValue.Size = new System.Drawing.Size(296, 28);
            this.tsmiCompareByFullRowValue.Text = "按照整行数据匹配方式比较";
            this.tsmiCompareByFullRowValue.Click += new System.EventHandler(this.tsmiCompareByFullRowValue_Click);
            // 
            // tsmiTextDiff
            // 
            this.tsmiTextDiff.Name = "tsmiTextDiff";
            this.tsmiTextDiff.Size = new System.Drawing.Size(296, 28);
            this.tsmiTextDiff.Text = "进行纯文本比较";
            this.tsmiTextDiff.Click += new System.EventHandler(this.tsmiTextDiff_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(293, 6);
            // 
            // tsmiSetKeyField
            // 
            this.tsmiSetKeyField.Name = "tsmiSetKeyField";
            this.tsmiSetKeyField.Size = new System.Drawing.Size(296, 28);
            this.tsmiSetKeyField.Text = "设置选中列为主键并比较";
            this.tsmiSetKeyField.Click += new System.EventHandler(this.tsmiSetKeyField_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(293, 6);
            // 
            // tsmiSameRows
            // 
            this.tsmiSameRows.Name = "tsmiSameRows";
            this.tsmiSameRows.Size = new System.Drawing.Size(296, 28);
            this.tsmiSameRows.Text = "提取相同行";
            this.tsmiSameRows.Click += new System.EventHandler(this.tsmiSameRows_Click);
            // 
            // tsmiDiffRows
            // 
            this.tsmiDiffRows.Name = "tsmiDiffRows";
            this.tsmiDiffRows.Size = new System.Drawing.Size(296, 28);
            this.tsmiDiffRows.Text = "提取不同行";
            this.tsmiDiffRows.Click += new System.EventHandler(this.tsmiDiffRows_Click);
            // 
            // tsmiHideSameRows
            // 
            this.tsmiHideSameRows.CheckOnClick = true;
            this.tsmiHideSameRows.Name = "tsmiHideSameRows";
            this.tsmiHideSameRows.Size = new System.Drawing.Size(296, 28);
            this.tsmiHideSameRows.Text = "隐藏相同行";
            this.tsmiHideSameRows.CheckedChanged += new System.EventHandler(this.tsmiHideSameRows_CheckedChanged);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(293, 6);
            // 
            // tsmiExportResult
            // 
            this.tsmiExportResult.Name = "tsmiExportResult";
            this.tsmiExportResult.Size = new System.Drawing.Size(296, 28);
            this.tsmiExportResult.Text = "导出比较结果";
            this.tsmiExportResult.Click += new System.EventHandler(this.tsmiExportResult_Click);
            // 
            // tsmiTextDiffByRow
            // 
            this.tsmiTextDiffByRow.Name = "tsmiTextDiffByRow";
            this.tsmiTextDiffByRow.Size = new System.Drawing.Size(296, 28);
            this.tsmiTextDiffByRow.Text = "进行纯文本逐行比较";
            this.tsmiTextDiffByRow.Click += new System.EventHandler(this.tsmiTextDiffByRow_Click);
            // 
            // CompareExcelTool
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.panelHeader);
            this.Font = new System.Drawing.Font("微软雅黑", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "CompareExcelTool";
            this.Size = new System.Drawing.Size(1148, 738);
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.cmsForGrid.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelHeader;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Button btnSelectLeftFile;
        private System.Windows.Forms.TextBox txtCompLeftSheet;
        private System.Windows.Forms.TextBox txtCompLeftFile;
        private System.Windows.Forms.TextBox txtCompRightSheet;
        private System.Windows.Forms.TextBox txtCompRightFile;
        private System.Windows.Forms.Button btnSelectRightFile;
        private System.Windows.Forms.Button btnCompare;
        private System.Windows.Forms.TabControl tabControlLeft;
        private System.Windows.Forms.TabControl tabControlRight;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cboCellFormula;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ContextMenuStrip cmsForGrid;
        private System.Windows.Forms.ToolStripMenuItem tsmiSameRows;
        private System.Windows.Forms.ToolStripMenuItem tsmiDiffRows;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem tsmiExportResult;
        private System.Windows.Forms.ToolStripMenuItem tsmiCompareByOrder;
        private System.Windows.Forms.ToolStripMenuItem tsmiCompareByFullRowValue;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem tsmiHideSameRows;
        private System.Windows.Forms.ToolStripMenuItem tsmiSetKeyField;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem tsmiTextDiff;
        private System.Windows.Forms.ToolStripMenuItem tsmiTextDiffByRow;
    }
}
