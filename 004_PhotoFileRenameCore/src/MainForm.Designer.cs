namespace PhotoFileRenameCore
{
    partial class MainForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            photoRenamePage1 = new PhotoRenamePage();
            formFooter1 = new DranoNiaCommon.ControlEx.FormFooter();
            SuspendLayout();
            //
            // photoRenamePage1
            // 
            photoRenamePage1.Dock = DockStyle.Fill;
            photoRenamePage1.Location = new Point(0, 0);
            photoRenamePage1.Name = "photoRenamePage1";
            photoRenamePage1.Size = new Size(1086, 690);
            photoRenamePage1.TabIndex = 0;
            // 
            // formFooter1
            // 
            formFooter1.Dock = DockStyle.Bottom;
            formFooter1.Location = new Point(0, 690);
            formFooter1.Margin = new Padding(4);
            formFooter1.Name = "formFooter1";
            formFooter1.ShowSystemTime = false;
            formFooter1.Size = new Size(1086, 37);
            formFooter1.TabIndex = 2;
            // 
            // MainForm
            // 
            AutoScaleDimensions = new SizeF(120F, 120F);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new Size(1086, 727);
            Controls.Add(photoRenamePage1);
            Controls.Add(formFooter1);
            Font = new Font("微软雅黑", 10.8F, FontStyle.Regular, GraphicsUnit.Point, 134);
            Icon = ((Icon)(resources.GetObject("$this.Icon")));
            Name = "MainForm";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "照片文件批量改名";
            ResumeLayout(false);

        }

        private PhotoRenamePage photoRenamePage1;
        private DranoNiaCommon.ControlEx.FormFooter formFooter1;
    }
}
