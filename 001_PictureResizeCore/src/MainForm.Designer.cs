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
            photoReSizePage1 = new PictureDimensionsPage();
            tabPage2 = new AntdUI.TabPage();
            pictureSplitPage1 = new PictureSplitPage();
            tabPage3 = new AntdUI.TabPage();
            pictureExtractPage1 = new PictureExtractPage();
            ((System.Windows.Forms.Control)tabControl1).SuspendLayout();
            ((System.Windows.Forms.Control)tabPage1).SuspendLayout();
            ((System.Windows.Forms.Control)tabPage2).SuspendLayout();
            ((System.Windows.Forms.Control)tabPage3).SuspendLayout();
            base.SuspendLayout();
            // 
            // formFooter1
            // 
            formFooter1.CopyRightText = "Copyright © 示例工作室";
            ((System.Windows.Forms.Control)formFooter1).Dock = System.Windows.Forms.DockStyle.Bottom;
            ((System.Windows.Forms.Control)formFooter1).Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            ((System.Windows.Forms.Control)formFooter1).Location = new System.Drawing.Point(0, 762);
            ((System.Windows.Forms.Control)formFooter1).Margin = new System.Windows.Forms.Padding(4);
            ((System.Windows.Forms.Control)formFooter1).Name = "formFooter1";
            formFooter1.ShowSystemTime = false;
            ((System.Windows.Forms.Control)formFooter1).Size = new System.Drawing.Size(1169, 37);
            formFooter1.StatusText = "";
            ((System.Windows.Forms.Control)formFooter1).TabIndex = 2;
            // 
            // tabControl1
            // 
            ((System.Windows.Forms.Control)tabControl1).Controls.Add((System.Windows.Forms.Control)tabPage1);
            ((System.Windows.Forms.Control)tabControl1).Controls.Add((System.Windows.Forms.Control)tabPage2);
            ((System.Windows.Forms.Control)tabControl1).Controls.Add((System.Windows.Forms.Control)tabPage3);
            ((System.Windows.Forms.Control)tabControl1).Dock = System.Windows.Forms.DockStyle.Fill;
            ((System.Windows.Forms.Control)tabControl1).Location = new System.Drawing.Point(0, 0);
            ((System.Windows.Forms.Control)tabControl1).Name = "tabControl1";
            ((AntdUI.iCollection<AntdUI.TabPage>)tabControl1.Pages).Add(tabPage1);
            ((AntdUI.iCollection<AntdUI.TabPage>)tabControl1.Pages).Add(tabPage2);
            ((AntdUI.iCollection<AntdUI.TabPage>)tabControl1.Pages).Add(tabPage3);
            ((System.Windows.Forms.Control)tabControl1).Size = new System.Drawing.Size(1169, 762);
            tabControl1.Style = styleLine1;
            ((System.Windows.Forms.Control)tabControl1).TabIndex = 3;
            // 
            // tabPage1
            // 
            ((System.Windows.Forms.Control)tabPage1).Controls.Add((System.Windows.Forms.Control)photoReSizePage1);
            tabPage1.IconSvg = resources.GetString("tabPage1.IconSvg");
            ((System.Windows.Forms.Control)tabPage1).Location = new System.Drawing.Point(3, 40);
            ((System.Windows.Forms.Control)tabPage1).Name = "tabPage1";
            ((System.Windows.Forms.Control)tabPage1).Padding = new System.Windows.Forms.Padding(3);
            ((System.Windows.Forms.Control)tabPage1).Size = new System.Drawing.Size(1163, 719);
            ((System.Windows.Forms.Control)tabPage1).TabIndex = 0;
            ((System.Windows.Forms.Control)tabPage1).Text = "修改图片尺寸";
            // 
            // photoReSizePage1
            // 
            ((System.Windows.Forms.Control)photoReSizePage1).BackColor = Color.White;
            ((System.Windows.Forms.Control)photoReSizePage1).Dock = System.Windows.Forms.DockStyle.Fill;
            ((System.Windows.Forms.Control)photoReSizePage1).Font = new System.Drawing.Font("微软雅黑", 10.8F);
            ((System.Windows.Forms.Control)photoReSizePage1).Location = new System.Drawing.Point(3, 3);
            ((System.Windows.Forms.Control)photoReSizePage1).Name = "photoReSizePage1";
            ((System.Windows.Forms.Control)photoReSizePage1).Size = new System.Drawing.Size(1157, 713);
            ((System.Windows.Forms.Control)photoReSizePage1).TabIndex = 0;
            // 
            // tabPage2
            // 
            ((System.Windows.Forms.Control)tabPage2).Controls.Add((System.Windows.Forms.Control)pictureSplitPage1);
            tabPage2.IconSvg = resources.GetString("tabPage2.IconSvg");
            ((System.Windows.Forms.Control)tabPage2).Location = new System.Drawing.Point(-1152, -668);
            ((System.Windows.Forms.Control)tabPage2).Name = "tabPage2";
            ((System.Windows.Forms.Control)tabPage2).Padding = new System.Windows.Forms.Padding(3);
            ((System.Windows.Forms.Control)tabPage2).Size = new System.Drawing.Size(1152, 668);
            ((System.Windows.Forms.Control)tabPage2).TabIndex = 1;
            ((System.Windows.Forms.Control)tabPage2).Text = "切割图片";
            // 
            // pictureSplitPage1
            // 
            ((System.Windows.Forms.Control)pictureSplitPage1).BackColor = Color.White;
            ((System.Windows.Forms.Control)pictureSplitPage1).Dock = System.Windows.Forms.DockStyle.Fill;
            ((System.Windows.Forms.Control)pictureSplitPage1).Font = new System.Drawing.Font("微软雅黑", 10.8F);
            ((System.Windows.Forms.Control)pictureSplitPage1).Location = new System.Drawing.Point(3, 3);
            ((System.Windows.Forms.Control)pictureSplitPage1).Name = "pictureSplitPage1";
            ((System.Windows.Forms.Control)pictureSplitPage1).Size = new System.Drawing.Size(1146, 662);
            ((System.Windows.Forms.Control)pictureSplitPage1).TabIndex = 0;
            // 
            // tabPage3
            // 
            ((System.Windows.Forms.Control)tabPage3).Controls.Add((System.Windows.Forms.Control)pictureExtractPage1);
            tabPage3.IconSvg = resources.GetString("tabPage3.IconSvg");
            ((System.Windows.Forms.Control)tabPage3).Location = new System.Drawing.Point(-1154, -662);
            ((System.Windows.Forms.Control)tabPage3).Name = "tabPage3";
            ((System.Windows.Forms.Control)tabPage3).Padding = new System.Windows.Forms.Padding(3);
            ((System.Windows.Forms.Control)tabPage3).Size = new System.Drawing.Size(1154, 662);
            ((System.Windows.Forms.Control)tabPage3).TabIndex = 2;
            ((System.Windows.Forms.Control)tabPage3).Text = "截取图片";
            // 
            // pictureExtractPage1
            // 
            ((System.Windows.Forms.Control)pictureExtractPage1).BackColor = Color.White;
            ((System.Windows.Forms.Control)pictureExtractPage1).Dock = System.Windows.Forms.DockStyle.Fill;
            ((System.Windows.Forms.Control)pictureExtractPage1).Font = new System.Drawing.Font("微软雅黑", 10.8F);
            ((System.Windows.Forms.Control)pictureExtractPage1).Location = new System.Drawing.Point(3, 3);
            ((System.Windows.Forms.Control)pictureExtractPage1).Name = "pictureExtractPage1";
            ((System.Windows.Forms.Control)pictureExtractPage1).Size = new System.Drawing.Size(1148, 656);
            ((System.Windows.Forms.Control)pictureExtractPage1).TabIndex = 0;
            // 
            // MainForm
            // 
            base.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            base.ClientSize = new System.Drawing.Size(1169, 799);
            base.Controls.Add((System.Windows.Forms.Control)tabControl1);
            base.Controls.Add((System.Windows.Forms.Control)formFooter1);
            this.Font = new System.Drawing.Font("微软雅黑", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            base.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            base.Name = "MainForm";
            base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Form1";
            ((System.Windows.Forms.Control)tabControl1).ResumeLayout(false);
            ((System.Windows.Forms.Control)tabPage1).ResumeLayout(false);
            ((System.Windows.Forms.Control)tabPage2).ResumeLayout(false);
            ((System.Windows.Forms.Control)tabPage3).ResumeLayout(false);
            base.ResumeLayout(false);
        }




        #endregion

        private DranoNiaCommon.ControlEx.FormFooter formFooter1;
        private AntdUI.Tabs tabControl1;
        private AntdUI.TabPage tabPage1;
        private AntdUI.TabPage tabPage2;
        private PictureSplitPage pictureSplitPage1;
        private PictureDimensionsPage photoReSizePage1;
        private AntdUI.TabPage tabPage3;
        private PictureExtractPage pictureExtractPage1;
    }
}
