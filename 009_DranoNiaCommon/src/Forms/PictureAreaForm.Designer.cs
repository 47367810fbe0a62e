namespace DranoNiaCommon.Forms
{
    partial class PictureAreaForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <inheritdoc />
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PictureAreaForm));
            panel1 = new Panel();
            chkAutoZoom = new AntdUI.Checkbox();
            btnSave = new AntdUI.Button();
            btnOpen = new AntdUI.Button();
            btnOpenPic = new AntdUI.Button();
            btnOK = new AntdUI.Button();
            pictureBoxMain = new PictureBox();
            cmsRectList = new ContextMenuStrip(components);
            tsmiDelete = new ToolStripMenuItem();
            tsmiClear = new ToolStripMenuItem();
            panel4 = new Panel();
            panelPaging = new AntdUI.Panel();
            txtPageNo = new AntdUI.InputNumber();
            btnNextPage = new AntdUI.Button();
            btnPrevPage = new AntdUI.Button();
            panelZoom = new AntdUI.Panel();
            numImgZoomRate = new AntdUI.InputNumber();
            btnZoomUp = new AntdUI.Button();
            btnZoomDn = new AntdUI.Button();
            btnCancel = new AntdUI.Button();
            splitContainer1 = new SplitContainer();
            dgvAreas = new DataGridView();
            colArea = new DataGridViewTextBoxColumn();
            colName = new DataGridViewTextBoxColumn();
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBoxMain).BeginInit();
            cmsRectList.SuspendLayout();
            panel4.SuspendLayout();
            panelPaging.SuspendLayout();
            panelZoom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer1).BeginInit();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgvAreas).BeginInit();
            SuspendLayout();
            // 
            // panel1
            // 
            panel1.Controls.Add(chkAutoZoom);
            panel1.Controls.Add(btnSave);
            panel1.Controls.Add(btnOpen);
            panel1.Controls.Add(btnOpenPic);
            panel1.Dock = DockStyle.Top;
            panel1.Location = new Point(3, 3);
            panel1.Margin = new Padding(2);
            panel1.Name = "panel1";
            panel1.Size = new Size(1137, 55);
            panel1.TabIndex = 0;
            // 
            // chkAutoZoom
            // 
            chkAutoZoom.Checked = true;
            chkAutoZoom.Location = new Point(180, 14);
            chkAutoZoom.Name = "chkAutoZoom";
            chkAutoZoom.Size = new Size(294, 34);
            chkAutoZoom.TabIndex = 4;
            chkAutoZoom.Text = "自动按照分辨率缩放区域";
            chkAutoZoom.CheckedChanged += chkAutoZoom_CheckedChanged;
            // 
            // btnSave
            // 
            btnSave.Dock = DockStyle.Right;
            btnSave.Location = new Point(841, 0);
            btnSave.Margin = new Padding(2);
            btnSave.Name = "btnSave";
            btnSave.Size = new Size(148, 55);
            btnSave.TabIndex = 1;
            btnSave.Text = "保存设置";
            btnSave.Type = AntdUI.TTypeMini.Default;
            btnSave.WaveSize = 2;
            btnSave.Click += btnSave_Click;
            // 
            // btnOpen
            // 
            btnOpen.Dock = DockStyle.Right;
            btnOpen.Location = new Point(989, 0);
            btnOpen.Margin = new Padding(2);
            btnOpen.Name = "btnOpen";
            btnOpen.Size = new Size(148, 55);
            btnOpen.TabIndex = 0;
            btnOpen.Text = "打开设置";
            btnOpen.Type = AntdUI.TTypeMini.Default;
            btnOpen.WaveSize = 2;
            btnOpen.Click += btnOpen_Click;
            // 
            // btnOpenPic
            // 
            btnOpenPic.Dock = DockStyle.Left;
            btnOpenPic.Location = new Point(0, 0);
            btnOpenPic.Margin = new Padding(2);
            btnOpenPic.Name = "btnOpenPic";
            btnOpenPic.Size = new Size(148, 55);
            btnOpenPic.TabIndex = 3;
            btnOpenPic.Text = "选择图片";
            btnOpenPic.Type = AntdUI.TTypeMini.Primary;
            btnOpenPic.WaveSize = 2;
            btnOpenPic.Click += btnOpenPic_Click;
            // 
            // btnOK
            // 
            btnOK.Dock = DockStyle.Right;
            btnOK.Location = new Point(962, 0);
            btnOK.Margin = new Padding(2);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(175, 55);
            btnOK.TabIndex = 4;
            btnOK.Text = "确定";
            btnOK.Type = AntdUI.TTypeMini.Default;
            btnOK.WaveSize = 2;
            btnOK.Click += btnOK_Click;
            // 
            // pictureBoxMain
            // 
            pictureBoxMain.Location = new Point(2, 5);
            pictureBoxMain.Margin = new Padding(2);
            pictureBoxMain.Name = "pictureBoxMain";
            pictureBoxMain.Size = new Size(660, 554);
            pictureBoxMain.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBoxMain.TabIndex = 0;
            pictureBoxMain.TabStop = false;
            pictureBoxMain.DragDrop += pictureBoxMain_DragDrop;
            pictureBoxMain.DragEnter += pictureBoxMain_DragEnter;
            pictureBoxMain.Paint += pictureBoxMain_Paint;
            pictureBoxMain.MouseDown += pictureBoxMain_MouseDown;
            pictureBoxMain.MouseMove += pictureBoxMain_MouseMove;
            pictureBoxMain.MouseUp += pictureBoxMain_MouseUp;
            // 
            // cmsRectList
            // 
            cmsRectList.ImageScalingSize = new Size(20, 20);
            cmsRectList.Items.AddRange(new ToolStripItem[] { tsmiDelete, tsmiClear });
            cmsRectList.Name = "cmsRectList";
            cmsRectList.Size = new Size(166, 52);
            cmsRectList.Opening += cmsRectList_Opening;
            // 
            // tsmiDelete
            // 
            tsmiDelete.Name = "tsmiDelete";
            tsmiDelete.ShortcutKeys = Keys.Delete;
            tsmiDelete.Size = new Size(165, 24);
            tsmiDelete.Text = "删除";
            tsmiDelete.Click += tsmiDelete_Click;
            // 
            // tsmiClear
            // 
            tsmiClear.Name = "tsmiClear";
            tsmiClear.Size = new Size(165, 24);
            tsmiClear.Text = "清空";
            tsmiClear.Click += tsmiClear_Click;
            // 
            // panel4
            // 
            panel4.Controls.Add(panelPaging);
            panel4.Controls.Add(panelZoom);
            panel4.Controls.Add(btnCancel);
            panel4.Controls.Add(btnOK);
            panel4.Dock = DockStyle.Bottom;
            panel4.Location = new Point(3, 668);
            panel4.Margin = new Padding(4);
            panel4.Name = "panel4";
            panel4.Size = new Size(1137, 55);
            panel4.TabIndex = 3;
            // 
            // panelPaging
            // 
            panelPaging.BorderColor = Color.Blue;
            panelPaging.BorderWidth = 1F;
            panelPaging.Controls.Add(txtPageNo);
            panelPaging.Controls.Add(btnNextPage);
            panelPaging.Controls.Add(btnPrevPage);
            panelPaging.Location = new Point(460, 0);
            panelPaging.Name = "panelPaging";
            panelPaging.padding = new Padding(0, 3, 0, 3);
            panelPaging.Size = new Size(219, 55);
            panelPaging.TabIndex = 7;
            panelPaging.Text = "panel2";
            // 
            // txtPageNo
            // 
            txtPageNo.Dock = DockStyle.Fill;
            txtPageNo.Location = new Point(52, 2);
            txtPageNo.Maximum = 9000M;
            txtPageNo.Minimum = 1M;
            txtPageNo.Name = "txtPageNo";
            txtPageNo.ShowControl = false;
            txtPageNo.Size = new Size(115, 51);
            txtPageNo.SuffixText = "/ 99";
            txtPageNo.TabIndex = 3;
            txtPageNo.Text = "2";
            txtPageNo.TextAlign = HorizontalAlignment.Right;
            txtPageNo.Value = 2M;
            txtPageNo.WaveSize = 2;
            // 
            // btnNextPage
            // 
            btnNextPage.Dock = DockStyle.Right;
            btnNextPage.IconRatio = 0.9F;
            btnNextPage.IconSvg = resources.GetString("btnNextPage.IconSvg");
            btnNextPage.Location = new Point(167, 2);
            btnNextPage.Name = "btnNextPage";
            btnNextPage.Size = new Size(50, 51);
            btnNextPage.TabIndex = 2;
            btnNextPage.Click += btnNextPage_Click;
            // 
            // btnPrevPage
            // 
            btnPrevPage.Dock = DockStyle.Left;
            btnPrevPage.IconRatio = 0.9F;
            btnPrevPage.IconSvg = resources.GetString("btnPrevPage.IconSvg");
            btnPrevPage.Location = new Point(2, 2);
            btnPrevPage.Name = "btnPrevPage";
            btnPrevPage.Size = new Size(50, 51);
            btnPrevPage.TabIndex = 1;
            btnPrevPage.Click += btnPrevPage_Click;
            // 
            // panelZoom
            // 
            panelZoom.BorderColor = Color.Blue;
            panelZoom.BorderWidth = 1F;
            panelZoom.Controls.Add(numImgZoomRate);
            panelZoom.Controls.Add(btnZoomUp);
            panelZoom.Controls.Add(btnZoomDn);
            panelZoom.Location = new Point(220, 0);
            panelZoom.Name = "panelZoom";
            panelZoom.padding = new Padding(0, 3, 0, 3);
            panelZoom.Size = new Size(219, 55);
            panelZoom.TabIndex = 7;
            panelZoom.Text = "panel2";
            // 
            // numImgZoomRate
            // 
            numImgZoomRate.Dock = DockStyle.Fill;
            numImgZoomRate.Increment = 5M;
            numImgZoomRate.Location = new Point(62, 2);
            numImgZoomRate.Maximum = 200M;
            numImgZoomRate.Minimum = 10M;
            numImgZoomRate.Name = "numImgZoomRate";
            numImgZoomRate.ShowControl = false;
            numImgZoomRate.Size = new Size(95, 51);
            numImgZoomRate.SuffixText = "%";
            numImgZoomRate.TabIndex = 3;
            numImgZoomRate.Text = "100";
            numImgZoomRate.TextAlign = HorizontalAlignment.Right;
            numImgZoomRate.Value = 100M;
            numImgZoomRate.ValueChanged += numImgZoomRate_ValueChanged;
            // 
            // btnZoomUp
            // 
            btnZoomUp.Dock = DockStyle.Right;
            btnZoomUp.IconRatio = 0.9F;
            btnZoomUp.IconSvg = resources.GetString("btnZoomUp.IconSvg");
            btnZoomUp.Location = new Point(157, 2);
            btnZoomUp.Name = "btnZoomUp";
            btnZoomUp.Size = new Size(60, 51);
            btnZoomUp.TabIndex = 2;
            btnZoomUp.Click += btnZoomUp_Click;
            // 
            // btnZoomDn
            // 
            btnZoomDn.Dock = DockStyle.Left;
            btnZoomDn.IconRatio = 0.9F;
            btnZoomDn.IconSvg = resources.GetString("btnZoomDn.IconSvg");
            btnZoomDn.Location = new Point(2, 2);
            btnZoomDn.Name = "btnZoomDn";
            btnZoomDn.Size = new Size(60, 51);
            btnZoomDn.TabIndex = 1;
            btnZoomDn.Click += btnZoomDn_Click;
            // 
            // btnCancel
            // 
            btnCancel.DefaultBack = Color.LightGreen;
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Dock = DockStyle.Left;
            btnCancel.IconRatio = 0.9F;
            btnCancel.IconSvg = resources.GetString("btnCancel.IconSvg");
            btnCancel.Location = new Point(0, 0);
            btnCancel.Margin = new Padding(4);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(170, 55);
            btnCancel.TabIndex = 5;
            btnCancel.Text = "取消";
            btnCancel.WaveSize = 2;
            btnCancel.Click += btnCancel_Click;
            // 
            // splitContainer1
            // 
            splitContainer1.Dock = DockStyle.Fill;
            splitContainer1.Location = new Point(3, 58);
            splitContainer1.Margin = new Padding(4);
            splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            splitContainer1.Panel1.AutoScroll = true;
            splitContainer1.Panel1.Controls.Add(pictureBoxMain);
            // 
            // splitContainer1.Panel2
            // 
            splitContainer1.Panel2.Controls.Add(dgvAreas);
            splitContainer1.Panel2.Padding = new Padding(0, 0, 2, 0);
            splitContainer1.Size = new Size(1137, 610);
            splitContainer1.SplitterDistance = 696;
            splitContainer1.SplitterWidth = 5;
            splitContainer1.TabIndex = 4;
            // 
            // dgvAreas
            // 
            dgvAreas.AllowUserToAddRows = false;
            dgvAreas.AllowUserToDeleteRows = false;
            dgvAreas.AllowUserToResizeRows = false;
            dgvAreas.BackgroundColor = Color.LightYellow;
            dgvAreas.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvAreas.Columns.AddRange(new DataGridViewColumn[] { colArea, colName });
            dgvAreas.ContextMenuStrip = cmsRectList;
            dgvAreas.Dock = DockStyle.Fill;
            dgvAreas.Location = new Point(0, 0);
            dgvAreas.MultiSelect = false;
            dgvAreas.Name = "dgvAreas";
            dgvAreas.RowHeadersWidth = 25;
            dgvAreas.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dgvAreas.RowTemplate.Height = 27;
            dgvAreas.Size = new Size(434, 610);
            dgvAreas.TabIndex = 0;
            dgvAreas.SelectionChanged += dgvAreas_SelectionChanged;
            // 
            // colArea
            // 
            colArea.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            colArea.HeaderText = "提取范围";
            colArea.MinimumWidth = 150;
            colArea.Name = "colArea";
            colArea.ReadOnly = true;
            colArea.Width = 150;
            // 
            // colName
            // 
            colName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            colName.HeaderText = "名称";
            colName.MinimumWidth = 80;
            colName.Name = "colName";
            // 
            // PictureAreaForm
            // 
            AutoScaleDimensions = new SizeF(120F, 120F);
            AutoScaleMode = AutoScaleMode.Dpi;
            BackColor = Color.White;
            CancelButton = btnCancel;
            ClientSize = new Size(1143, 726);
            ControlBox = false;
            Controls.Add(splitContainer1);
            Controls.Add(panel4);
            Controls.Add(panel1);
            Font = new Font("微软雅黑", 10.8F, FontStyle.Regular, GraphicsUnit.Point, 134);
            Margin = new Padding(2);
            Name = "PictureAreaForm";
            Padding = new Padding(3);
            StartPosition = FormStartPosition.CenterScreen;
            Text = "设置识别区域";
            panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)pictureBoxMain).EndInit();
            cmsRectList.ResumeLayout(false);
            panel4.ResumeLayout(false);
            panelPaging.ResumeLayout(false);
            panelZoom.ResumeLayout(false);
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer1).EndInit();
            splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dgvAreas).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private Panel panel1;
        private AntdUI.Button btnOpen;
        private AntdUI.Button btnSave;
        private PictureBox pictureBoxMain;
        private AntdUI.Button btnOpenPic;
        private AntdUI.Button btnOK;
        private ContextMenuStrip cmsRectList;
        private ToolStripMenuItem tsmiDelete;
        private ToolStripMenuItem tsmiClear;
        private Panel panel4;
        private AntdUI.Button btnCancel;
        private SplitContainer splitContainer1;
        private DataGridView dgvAreas;
        private DataGridViewTextBoxColumn colArea;
        private DataGridViewTextBoxColumn colName;
        private AntdUI.Panel panelZoom;
        private AntdUI.Button btnZoomUp;
        private AntdUI.Button btnZoomDn;
        private AntdUI.InputNumber numImgZoomRate;
        private AntdUI.Panel panelPaging;
        private AntdUI.InputNumber txtPageNo;
        private AntdUI.Button btnNextPage;
        private AntdUI.Button btnPrevPage;
        private AntdUI.Checkbox chkAutoZoom;
    }
}
