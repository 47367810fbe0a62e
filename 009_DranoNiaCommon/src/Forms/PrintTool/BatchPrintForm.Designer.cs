namespace DranoNiaCommon.Forms.PrintTool
{
    partial class BatchPrintForm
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

        #region 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.cboPrinters = new AntdUI.Select();
            this.txtFileDir = new AntdUI.Input();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnCancel = new AntdUI.Button();
            this.btnPrint = new AntdUI.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cboPrinters
            // 
            this.cboPrinters.List = true;
            this.cboPrinters.Location = new System.Drawing.Point(12, 32);
            this.cboPrinters.MaxCount = 8;
            this.cboPrinters.Name = "cboPrinters";
            this.cboPrinters.PrefixText = "  打印机";
            this.cboPrinters.Size = new System.Drawing.Size(776, 60);
            this.cboPrinters.TabIndex = 0;
            this.cboPrinters.WaveSize = 2;
            // 
            // txtFileDir
            // 
            this.txtFileDir.Location = new System.Drawing.Point(12, 119);
            this.txtFileDir.Name = "txtFileDir";
            this.txtFileDir.PrefixText = "文件目录";
            this.txtFileDir.Size = new System.Drawing.Size(776, 60);
            this.txtFileDir.TabIndex = 1;
            this.txtFileDir.WaveSize = 2;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnPrint);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 320);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(558, 45);
            this.panel1.TabIndex = 2;
            // 
            // btnCancel
            // 
            this.btnCancel.BorderWidth = 1F;
            this.btnCancel.DefaultBack = System.Drawing.Color.LightGray;
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnCancel.Location = new System.Drawing.Point(0, 0);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(179, 45);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += btnCancel_Click;
            // 
            // btnPrint
            // 
            this.btnPrint.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnPrint.Location = new System.Drawing.Point(333, 0);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(225, 45);
            this.btnPrint.TabIndex = 0;
            this.btnPrint.Text = "打印";
            this.btnPrint.Type = AntdUI.TTypeMini.Primary;
            this.btnPrint.Click += btnPrint_Click;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(12, 196);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(144, 20);
            this.label1.TabIndex = 3;
            this.label1.Text = "本功能为实验功能。";
            // 
            // BatchPrintForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(558, 365);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.txtFileDir);
            this.Controls.Add(this.cboPrinters);
            this.Font = new System.Drawing.Font("Microsoft YaHei UI", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BatchPrintForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "批量打印";
            this.Load += BatchPrintForm_Load;
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private AntdUI.Select cboPrinters;
        private AntdUI.Input txtFileDir;
        private System.Windows.Forms.Panel panel1;
        private AntdUI.Button btnPrint;
        private AntdUI.Button btnCancel;
        private System.Windows.Forms.Label label1;
    }
}
