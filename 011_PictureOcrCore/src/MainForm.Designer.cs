namespace PictureOcrCore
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
            photoOCRPage1 = new PhotoOCRPage();
            formFooter1 = new DranoNiaCommon.ControlEx.FormFooter();
            SuspendLayout();
            //
            // photoOCRPage1
            // 
            photoOCRPage1.Dock = DockStyle.Fill;
            photoOCRPage1.Location = new Point(0, 0);
            photoOCRPage1.Name = "photoOCRPage1";
            photoOCRPage1.Size = new Size(1200, 760);
            photoOCRPage1.TabIndex = 0;
            // 
            // formFooter1
            // 
            formFooter1.Dock = DockStyle.Bottom;
            formFooter1.Location = new Point(0, 760);
            formFooter1.Margin = new Padding(4);
            formFooter1.Name = "formFooter1";
            formFooter1.ShowSystemTime = false;
            formFooter1.Size = new Size(1200, 37);
            formFooter1.TabIndex = 1;
            // 
            // MainForm
            // 
            AutoScaleDimensions = new SizeF(120F, 120F);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new Size(1200, 797);
            Controls.Add(photoOCRPage1);
            Controls.Add(formFooter1);
            Font = new Font("微软雅黑", 10.8F, FontStyle.Regular, GraphicsUnit.Point, 134);
            Name = "MainForm";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "图片识别";
            ResumeLayout(false);
        }

        private PhotoOCRPage photoOCRPage1;
        private DranoNiaCommon.ControlEx.FormFooter formFooter1;
    }
}
