namespace BatchFileRenameCore.ComRenameRules
{
    partial class SameNameRule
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
            ruleHeadBar1 = new RuleHeadBar();
            txtNewName = new AntdUI.Input();
            chkKeepExt = new CheckBox();
            SuspendLayout();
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
            ruleHeadBar1.RuleName = "统一名称";
            ruleHeadBar1.RuleNo = 9;
            ruleHeadBar1.Size = new System.Drawing.Size(566, 45);
            ruleHeadBar1.TabIndex = 1;
            // 
            // txtNewName
            // 
            txtNewName.Dock = DockStyle.Fill;
            txtNewName.Location = new System.Drawing.Point(0, 45);
            txtNewName.Margin = new Padding(4, 5, 4, 5);
            txtNewName.Name = "txtNewName";
            txtNewName.Size = new System.Drawing.Size(444, 53);
            txtNewName.TabIndex = 2;
            txtNewName.TextChanged += DoRenameAllFiles;
            // 
            // chkKeepExt
            // 
            chkKeepExt.AutoSize = true;
            chkKeepExt.Checked = true;
            chkKeepExt.CheckState = CheckState.Checked;
            chkKeepExt.Dock = DockStyle.Right;
            chkKeepExt.Location = new System.Drawing.Point(444, 45);
            chkKeepExt.Margin = new Padding(4, 3, 4, 3);
            chkKeepExt.Name = "chkKeepExt";
            chkKeepExt.Size = new System.Drawing.Size(122, 53);
            chkKeepExt.TabIndex = 3;
            chkKeepExt.Text = "保留原后缀";
            chkKeepExt.UseVisualStyleBackColor = true;
            chkKeepExt.CheckedChanged += DoRenameAllFiles;
            // 
            // SameNameRule
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(11F, 24F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(txtNewName);
            Controls.Add(chkKeepExt);
            Controls.Add(ruleHeadBar1);
            Font = new System.Drawing.Font("微软雅黑", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            Margin = new Padding(4, 5, 4, 5);
            Name = "SameNameRule";
            Size = new System.Drawing.Size(566, 98);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
        private RuleHeadBar ruleHeadBar1;
        private AntdUI.Input txtNewName;
        private System.Windows.Forms.CheckBox chkKeepExt;
    }
}
