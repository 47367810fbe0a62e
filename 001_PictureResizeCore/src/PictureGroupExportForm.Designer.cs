namespace PictureResizeCore
{
    partial class PictureGroupExportForm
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PictureGroupExportForm));
            label1 = new Label();
            txtSaveToPath = new AntdUI.Input();
            label2 = new Label();
            panel1 = new Panel();
            rdoCopyFile = new AntdUI.Radio();
            rdoMoveFile = new AntdUI.Radio();
            btnOK = new AntdUI.Button();
            btnCancel = new AntdUI.Button();
            panel1.SuspendLayout();
            SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(32, 35);
            label1.Name = "label1";
            label1.Size = new Size(99, 20);
            label1.TabIndex = 0;
            label1.Text = "导出到哪里？";
            // 
            // txtSaveToPath
            // 
            txtSaveToPath.Location = new Point(32, 58);
            txtSaveToPath.Name = "txtSaveToPath";
            txtSaveToPath.Size = new Size(502, 44);
            txtSaveToPath.SuffixSvg = resources.GetString("txtSaveToPath.SuffixSvg");
            txtSaveToPath.TabIndex = 1;
            txtSaveToPath.SuffixClick += txtSaveToPath_SuffixClick;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(32, 114);
            label2.Name = "label2";
            label2.Size = new Size(69, 20);
            label2.TabIndex = 0;
            label2.Text = "导出方式";
            // 
            // panel1
            // 
            panel1.Controls.Add(rdoCopyFile);
            panel1.Controls.Add(rdoMoveFile);
            panel1.Location = new Point(32, 144);
            panel1.Name = "panel1";
            panel1.Size = new Size(502, 56);
            panel1.TabIndex = 2;
            // 
            // rdoCopyFile
            // 
            rdoCopyFile.Checked = true;
            rdoCopyFile.Location = new Point(176, 13);
            rdoCopyFile.Name = "rdoCopyFile";
            rdoCopyFile.Size = new Size(108, 31);
            rdoCopyFile.TabIndex = 0;
            rdoCopyFile.Text = "复制文件";
            // 
            // rdoMoveFile
            // 
            rdoMoveFile.Location = new Point(18, 13);
            rdoMoveFile.Name = "rdoMoveFile";
            rdoMoveFile.Size = new Size(108, 31);
            rdoMoveFile.TabIndex = 0;
            rdoMoveFile.Text = "移动文件";
            // 
            // btnOK
            // 
            btnOK.Location = new Point(431, 285);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(114, 48);
            btnOK.TabIndex = 3;
            btnOK.Text = "确定";
            btnOK.Type = AntdUI.TTypeMini.Primary;
            btnOK.Click += btnOK_Click;
            // 
            // btnCancel
            // 
            btnCancel.BorderWidth = 1F;
            btnCancel.Location = new Point(32, 283);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(114, 48);
            btnCancel.TabIndex = 3;
            btnCancel.Text = "取消";
            btnCancel.Click += btnCancel_Click;
            // 
            // PictureGroupExportForm
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            BackColor = Color.White;
            CancelButton = btnCancel;
            ClientSize = new Size(567, 343);
            Controls.Add(btnCancel);
            Controls.Add(btnOK);
            Controls.Add(panel1);
            Controls.Add(txtSaveToPath);
            Controls.Add(label2);
            Controls.Add(label1);
            Font = new Font("Microsoft YaHei UI", 10.8F, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "PictureGroupExportForm";
            StartPosition = FormStartPosition.CenterParent;
            Text = "图片分组导出";
            panel1.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
        private Label label1;
        private AntdUI.Input txtSaveToPath;
        private Label label2;
        private Panel panel1;
        private AntdUI.Radio rdoCopyFile;
        private AntdUI.Radio rdoMoveFile;
        private AntdUI.Button btnOK;
        private AntdUI.Button btnCancel;
    }
}
