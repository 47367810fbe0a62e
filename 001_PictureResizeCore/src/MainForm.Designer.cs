namespace PictureResizeCore
{
    partial class MainForm
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            AntdUI.Tabs.StyleLine styleLine1 = new AntdUI.Tabs.StyleLine();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            formFooter1 = new DranoNiaCommon.ControlEx.FormFooter();
            tabControl1 = new AntdUI.Tabs();
            tabPage1 = new AntdUI.TabPage();
            pictureDimensionsPage1 = new PictureDimensionsPage();
            tabPage2 = new AntdUI.TabPage();
            pictureSplitPage1 = new PictureSplitPage();
            tabPage3 = new AntdUI.TabPage();
            pictureExtractPage1 = new PictureExtractPage();
            tabControl1.SuspendLayout();
            tabPage1.SuspendLayout();
            tabPage2.SuspendLayout();
            tabPage3.SuspendLayout();
            SuspendLayout();
            // 
            // formFooter1
            // 
            formFooter1.CopyRightText = "Copyright © 示例工作室";
            formFooter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            formFooter1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            formFooter1.Location = new System.Drawing.Point(0, 762);
            formFooter1.Margin = new System.Windows.Forms.Padding(4);
            formFooter1.Name = "formFooter1";
            formFooter1.ShowSystemTime = false;
            formFooter1.Size = new System.Drawing.Size(1169, 37);
            formFooter1.StatusText = "";
            formFooter1.TabIndex = 2;
            // 
            // tabControl1
            // 
            tabControl1.Controls.Add(tabPage1);
            tabControl1.Controls.Add(tabPage2);
            tabControl1.Controls.Add(tabPage3);
            tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            tabControl1.Location = new System.Drawing.Point(0, 0);
            tabControl1.Name = "tabControl1";
            tabControl1.Pages.Add(tabPage1);
            tabControl1.Pages.Add(tabPage2);
            tabControl1.Pages.Add(tabPage3);
            tabControl1.Size = new System.Drawing.Size(1169, 762);
            tabControl1.Style = styleLine1;
            tabControl1.TabIndex = 3;
            // 
            // tabPage1
            // 
            tabPage1.Controls.Add(pictureDimensionsPage1);
            tabPage1.IconSvg = resources.GetString("tabPage1.IconSvg");
            tabPage1.Location = new System.Drawing.Point(3, 40);
            tabPage1.Name = "tabPage1";
            tabPage1.Padding = new System.Windows.Forms.Padding(3);
            tabPage1.Size = new System.Drawing.Size(1163, 719);
            tabPage1.TabIndex = 0;
            tabPage1.Text = "修改图片尺寸";
            // 
            // pictureDimensionsPage1
            // 
            pictureDimensionsPage1.BackColor = Color.White;
            pictureDimensionsPage1.Dock = System.Windows.Forms.DockStyle.Fill;
            pictureDimensionsPage1.Font = new System.Drawing.Font("微软雅黑", 10.8F);
            pictureDimensionsPage1.Location = new System.Drawing.Point(3, 3);
            pictureDimensionsPage1.Name = "pictureDimensionsPage1";
            pictureDimensionsPage1.Size = new System.Drawing.Size(1157, 713);
            pictureDimensionsPage1.TabIndex = 0;
            // 
            // tabPage2
            // 
            tabPage2.Controls.Add(pictureSplitPage1);
            tabPage2.IconSvg = resources.GetString("tabPage2.IconSvg");
            tabPage2.Location = new System.Drawing.Point(-1152, -668);
            tabPage2.Name = "tabPage2";
            tabPage2.Padding = new System.Windows.Forms.Padding(3);
            tabPage2.Size = new System.Drawing.Size(1152, 668);
            tabPage2.TabIndex = 1;
            tabPage2.Text = "切割图片";
            // 
            // pictureSplitPage1
            // 
            pictureSplitPage1.BackColor = Color.White;
            pictureSplitPage1.Dock = System.Windows.Forms.DockStyle.Fill;
            pictureSplitPage1.Font = new System.Drawing.Font("微软雅黑", 10.8F);
            pictureSplitPage1.Location = new System.Drawing.Point(3, 3);
            pictureSplitPage1.Name = "pictureSplitPage1";
            pictureSplitPage1.Size = new System.Drawing.Size(1146, 662);
            pictureSplitPage1.TabIndex = 0;
            // 
            // tabPage3
            // 
            tabPage3.Controls.Add(pictureExtractPage1);
            tabPage3.IconSvg = resources.GetString("tabPage3.IconSvg");
            tabPage3.Location = new System.Drawing.Point(-1154, -662);
            tabPage3.Name = "tabPage3";
            tabPage3.Padding = new System.Windows.Forms.Padding(3);
            tabPage3.Size = new System.Drawing.Size(1154, 662);
            tabPage3.TabIndex = 2;
            tabPage3.Text = "截取图片";
            // 
            // pictureExtractPage1
            // 
            pictureExtractPage1.BackColor = Color.White;
            pictureExtractPage1.Dock = System.Windows.Forms.DockStyle.Fill;
            pictureExtractPage1.Font = new System.Drawing.Font("微软雅黑", 10.8F);
            pictureExtractPage1.Location = new System.Drawing.Point(3, 3);
            pictureExtractPage1.Name = "pictureExtractPage1";
            pictureExtractPage1.Size = new System.Drawing.Size(1148, 656);
            pictureExtractPage1.TabIndex = 0;
            // 
            // MainForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            ClientSize = new System.Drawing.Size(1169, 799);
            Controls.Add(tabControl1);
            Controls.Add(formFooter1);
            this.Font = new System.Drawing.Font("微软雅黑", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            Name = "MainForm";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Form1";
            tabControl1.ResumeLayout(false);
            tabPage1.ResumeLayout(false);
            tabPage2.ResumeLayout(false);
            tabPage3.ResumeLayout(false);
            ResumeLayout(false);
        }




        #endregion

        private DranoNiaCommon.ControlEx.FormFooter formFooter1;
        private AntdUI.Tabs tabControl1;
        private AntdUI.TabPage tabPage1;
        private AntdUI.TabPage tabPage2;
        private PictureSplitPage pictureSplitPage1;
        private PictureDimensionsPage pictureDimensionsPage1;
        private AntdUI.TabPage tabPage3;
        private PictureExtractPage pictureExtractPage1;
    }
}
