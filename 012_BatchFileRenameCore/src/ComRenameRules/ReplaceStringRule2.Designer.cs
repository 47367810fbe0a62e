namespace BatchFileRenameCore.ComRenameRules
{
    partial class ReplaceStringRule2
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            txtReplace = new TextBox();
            labelTips = new Label();
            ruleHeadBar1 = new RuleHeadBar();
            SuspendLayout();

            // 
            // txtReplace
            // 
            txtReplace.AcceptsTab = true;
            txtReplace.Dock = DockStyle.Fill;
            txtReplace.Location = new System.Drawing.Point(0, 69);
            txtReplace.Margin = new Padding(4, 5, 4, 5);
            txtReplace.Multiline = true;
            txtReplace.Name = "txtReplace";
            txtReplace.ScrollBars = ScrollBars.Both;
            txtReplace.Size = new System.Drawing.Size(675, 201);
            txtReplace.TabIndex = 3;
            txtReplace.TextChanged += DoRenameAllFiles;
            // 
            // labelTips
            // 
            labelTips.AutoSize = true;
            labelTips.Dock = DockStyle.Top;
            labelTips.Location = new System.Drawing.Point(0, 45);
            labelTips.Margin = new Padding(4, 0, 4, 0);
            labelTips.Name = "labelTips";
            labelTips.Size = new System.Drawing.Size(420, 24);
            labelTips.TabIndex = 2;
            labelTips.Text = "左边字符替换为右边字符，逗号，分号或Tab分隔。";
            // 
            // ruleHeadBar1
            // 
            ruleHeadBar1.BackColor = System.Drawing.Color.LightGray;
            ruleHeadBar1.DeleteRule = null;
            ruleHeadBar1.Dock = DockStyle.Top;
            ruleHeadBar1.Font = new System.Drawing.Font("微软雅黑", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            ruleHeadBar1.Location = new System.Drawing.Point(0, 0);
            ruleHeadBar1.Margin = new Padding(4, 6, 4, 6);
            ruleHeadBar1.MaximumSize = new System.Drawing.Size(688, 45);
            ruleHeadBar1.MoveDown = null;
            ruleHeadBar1.MoveUp = null;
            ruleHeadBar1.Name = "ruleHeadBar1";
            ruleHeadBar1.Padding = new Padding(3);
            ruleHeadBar1.RuleName = "批量替换字符";
            ruleHeadBar1.RuleNo = 9;
            ruleHeadBar1.Size = new System.Drawing.Size(675, 45);
            ruleHeadBar1.TabIndex = 1;
            // 
            // ReplaceStringRule2
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(11F, 24F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(txtReplace);
            Controls.Add(labelTips);
            Controls.Add(ruleHeadBar1);
            Font = new System.Drawing.Font("微软雅黑", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            Margin = new Padding(4, 5, 4, 5);
            Name = "ReplaceStringRule2";
            Size = new System.Drawing.Size(675, 270);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label labelTips;
        private System.Windows.Forms.TextBox txtReplace;
        private RuleHeadBar ruleHeadBar1;
    }
}
