namespace DataToolsCore.DataConverter
{
    partial class DataConverterForm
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
            this.components = new System.ComponentModel.Container();
            this.splitMain = new System.Windows.Forms.SplitContainer();
            this.panelRules = new System.Windows.Forms.Panel();
            this.btnAddRule = new System.Windows.Forms.Button();
            this.splitData = new System.Windows.Forms.SplitContainer();
            this.txtInput = new System.Windows.Forms.TextBox();
            this.lblInput = new System.Windows.Forms.Label();
            this.txtOutput = new System.Windows.Forms.TextBox();
            this.lblOutput = new System.Windows.Forms.Label();
            this.cmsRules = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.splitMain.Panel1.SuspendLayout();
            this.splitMain.Panel2.SuspendLayout();
            this.splitMain.SuspendLayout();
            this.splitData.Panel1.SuspendLayout();
            this.splitData.Panel2.SuspendLayout();
            this.splitData.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitMain
            // 
            this.splitMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitMain.Name = "splitMain";
            this.splitMain.Panel1.Controls.Add(this.panelRules);
            this.splitMain.Panel1.Controls.Add(this.btnAddRule);
            this.splitMain.Panel2.Controls.Add(this.splitData);
            this.splitMain.Size = new System.Drawing.Size(1100, 700);
            this.splitMain.SplitterDistance = 460;
            // 
            // panelRules
            // 
            this.panelRules.AutoScroll = true;
            this.panelRules.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelRules.Name = "panelRules";
            // 
            // btnAddRule
            // 
            this.btnAddRule.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnAddRule.Height = 40;
            this.btnAddRule.Name = "btnAddRule";
            this.btnAddRule.Text = "添加转换规则";
            this.btnAddRule.Click += new System.EventHandler(this.btnAddRule_Click);
            // 
            // splitData
            // 
            this.splitData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitData.Name = "splitData";
            this.splitData.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitData.Panel1.Controls.Add(this.txtInput);
            this.splitData.Panel1.Controls.Add(this.lblInput);
            this.splitData.Panel2.Controls.Add(this.txtOutput);
            this.splitData.Panel2.Controls.Add(this.lblOutput);
            this.splitData.SplitterDistance = 340;
            // 
            // txtInput
            // 
            this.txtInput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtInput.Multiline = true;
            this.txtInput.Name = "txtInput";
            this.txtInput.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtInput.WordWrap = false;
            this.txtInput.TextChanged += new System.EventHandler(this.txtInput_TextChanged);
            // 
            // lblInput
            // 
            this.lblInput.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblInput.Name = "lblInput";
            this.lblInput.Text = "输入数据";
            // 
            // txtOutput
            // 
            this.txtOutput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtOutput.Multiline = true;
            this.txtOutput.Name = "txtOutput";
            this.txtOutput.ReadOnly = true;
            this.txtOutput.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtOutput.WordWrap = false;
            // 
            // lblOutput
            // 
            this.lblOutput.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblOutput.Name = "lblOutput";
            this.lblOutput.Text = "转换结果";
            // 
            // cmsRules
            // 
            this.cmsRules.Name = "cmsRules";
            // 
            // DataConverterForm
            // 
            this.ClientSize = new System.Drawing.Size(1100, 700);
            this.Controls.Add(this.splitMain);
            this.Font = new System.Drawing.Font("微软雅黑", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.Name = "DataConverterForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "数据转换工具";
            this.splitMain.Panel1.ResumeLayout(false);
            this.splitMain.Panel2.ResumeLayout(false);
            this.splitMain.ResumeLayout(false);
            this.splitData.Panel1.ResumeLayout(false);
            this.splitData.Panel1.PerformLayout();
            this.splitData.Panel2.ResumeLayout(false);
            this.splitData.Panel2.PerformLayout();
            this.splitData.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.SplitContainer splitMain;
        private System.Windows.Forms.Panel panelRules;
        private System.Windows.Forms.Button btnAddRule;
        private System.Windows.Forms.SplitContainer splitData;
        private System.Windows.Forms.TextBox txtInput;
        private System.Windows.Forms.Label lblInput;
        private System.Windows.Forms.TextBox txtOutput;
        private System.Windows.Forms.Label lblOutput;
        private System.Windows.Forms.ContextMenuStrip cmsRules;
    }
}
