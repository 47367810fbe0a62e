namespace DataToolsCore.DataConverter.Rules
{
    partial class ReverseRule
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
            this.ruleHeadBar1 = new DataToolsCore.DataConverter.Rules.RuleHeadBar();
            this.chkReverse = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // ruleHeadBar1
            // 
            this.ruleHeadBar1.BackColor = System.Drawing.Color.LightGray;
            this.ruleHeadBar1.DeleteRule = null;
            this.ruleHeadBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ruleHeadBar1.Font = new System.Drawing.Font("微软雅黑", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ruleHeadBar1.Location = new System.Drawing.Point(0, 0);
            this.ruleHeadBar1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.ruleHeadBar1.MoveDown = null;
            this.ruleHeadBar1.MoveUp = null;
            this.ruleHeadBar1.Name = "ruleHeadBar1";
            this.ruleHeadBar1.Padding = new System.Windows.Forms.Padding(3);
            this.ruleHeadBar1.RuleName = "字符串反转(倒序)";
            this.ruleHeadBar1.RuleNo = 9;
            this.ruleHeadBar1.Size = new System.Drawing.Size(572, 45);
            this.ruleHeadBar1.TabIndex = 0;
            // 
            // chkReverse
            // 
            this.chkReverse.AutoSize = true;
            this.chkReverse.Checked = true;
            this.chkReverse.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkReverse.Location = new System.Drawing.Point(62, 56);
            this.chkReverse.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.chkReverse.Name = "chkReverse";
            this.chkReverse.Size = new System.Drawing.Size(122, 28);
            this.chkReverse.TabIndex = 1;
            this.chkReverse.Text = "反转字符串";
            this.chkReverse.UseVisualStyleBackColor = true;
            this.chkReverse.CheckedChanged += new System.EventHandler(this.DoConvertAllDatas);
            // 
            // ReverseRule
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 24F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chkReverse);
            this.Controls.Add(this.ruleHeadBar1);
            this.Font = new System.Drawing.Font("微软雅黑", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "ReverseRule";
            this.Size = new System.Drawing.Size(572, 94);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private DataConverter.Rules.RuleHeadBar ruleHeadBar1;
        private System.Windows.Forms.CheckBox chkReverse;
    }
}
