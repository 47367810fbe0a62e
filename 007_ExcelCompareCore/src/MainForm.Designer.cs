namespace ExcelCompareCore
{
    partial class MainForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            formFooter1 = new DranoNiaCommon.ControlEx.FormFooter();
            tabControlMain = new AntdUI.Tabs();
            tpExcel = new AntdUI.TabPage();
            compareExcelTool1 = new CompareExcelTool();
            tpText = new AntdUI.TabPage();
            tabControlMain.SuspendLayout();
            tpExcel.SuspendLayout();
            SuspendLayout();
            // 
            // formFooter1
            // 
            formFooter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            formFooter1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            formFooter1.Location = new System.Drawing.Point(0, 650);
            formFooter1.Margin = new System.Windows.Forms.Padding(5);
            formFooter1.Name = "formFooter1";
            formFooter1.ShowSystemTime = false;
            formFooter1.Size = new System.Drawing.Size(1207, 37);
            formFooter1.StatusText = "";
            formFooter1.TabIndex = 2;
            // 
            // tabControlMain
            // 
            tabControlMain.Pages.Add(tpExcel);
            tabControlMain.Pages.Add(tpText);
            tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            tabControlMain.Location = new System.Drawing.Point(0, 0);
            tabControlMain.Name = "tabControlMain";
            tabControlMain.SelectedIndex = 0;
            tabControlMain.Size = new System.Drawing.Size(1207, 650);
            tabControlMain.TabIndex = 3;
            // 
            // tpExcel
            // 
            tpExcel.Controls.Add(compareExcelTool1);
            tpExcel.Location = new System.Drawing.Point(4, 33);
            tpExcel.Name = "tpExcel";
            tpExcel.Padding = new System.Windows.Forms.Padding(3);
            tpExcel.Size = new System.Drawing.Size(1199, 613);
            tpExcel.TabIndex = 0;
            tpExcel.Text = "比较Excel表格";
            // 
            // compareExcelTool1
            // 
            compareExcelTool1.Dock = System.Windows.Forms.DockStyle.Fill;
            compareExcelTool1.Font = new System.Drawing.Font("微软雅黑", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            compareExcelTool1.Location = new System.Drawing.Point(3, 3);
            compareExcelTool1.Margin = new System.Windows.Forms.Padding(2);
            compareExcelTool1.Name = "compareExcelTool1";
            compareExcelTool1.Size = new System.Drawing.Size(1193, 607);
            compareExcelTool1.TabIndex = 0;
            // 
            // tpText
            // 
            tpText.Location = new System.Drawing.Point(4, 29);
            tpText.Name = "tpText";
            tpText.Padding = new System.Windows.Forms.Padding(3);
            tpText.Size = new System.Drawing.Size(1199, 617);
            tpText.TabIndex = 1;
            tpText.Text = "比较文本表格";
            // 
            // MainForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            ClientSize = new System.Drawing.Size(1207, 687);
            Controls.Add(tabControlMain);
            Controls.Add(formFooter1);
            Font = new System.Drawing.Font("微软雅黑", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            Margin = new System.Windows.Forms.Padding(4);
            Name = "MainForm";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Form1";
            Load += MainForm_Load;
            tabControlMain.ResumeLayout(false);
            tpExcel.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        private DranoNiaCommon.ControlEx.FormFooter formFooter1;
        private AntdUI.Tabs tabControlMain;
        private AntdUI.TabPage tpExcel;
        private AntdUI.TabPage tpText;
        private CompareExcelTool compareExcelTool1;
    }
}
