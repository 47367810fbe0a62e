namespace DataToolsCore.DataConverter.Rules
{
    partial class ReplaceStringRule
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
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtReplaceFrom = new System.Windows.Forms.TextBox();
            this.txtReplaceTo = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.rdoNormal = new System.Windows.Forms.RadioButton();
            this.rdoExtension = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // ruleHeadBar1
            // 
            this.ruleHeadBar1.BackColor = System.Drawing.Color.LightGray;
            this.ruleHeadBar1.DeleteRule = null;
            this.ruleHeadBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ruleHeadBar1.Location = new System.Drawing.Point(0, 0);
            this.ruleHeadBar1.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.ruleHeadBar1.MoveDown = null;
            this.ruleHeadBar1.MoveUp = null;
            this.ruleHeadBar1.Name = "ruleHeadBar1";
            this.ruleHeadBar1.Padding = new System.Windows.Forms.Padding(3);
            this.ruleHeadBar1.RuleName = "替换字符";
            this.ruleHeadBar1.RuleNo = 9;
            this.ruleHeadBar1.Size = new System.Drawing.Size(675, 45);
            this.ruleHeadBar1.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(30, 61);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(82, 24);
            this.label1.TabIndex = 2;
            this.label1.Text = "查找字符";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(51, 239);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(64, 24);
            this.label2.TabIndex = 2;
            this.label2.Text = "替换为";
            // 
            // txtReplaceFrom
            // 
            this.txtReplaceFrom.AcceptsTab = true;
            this.txtReplaceFrom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtReplaceFrom.Location = new System.Drawing.Point(148, 56);
            this.txtReplaceFrom.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtReplaceFrom.Multiline = true;
            this.txtReplaceFrom.Name = "txtReplaceFrom";
            this.txtReplaceFrom.Size = new System.Drawing.Size(508, 126);
            this.txtReplaceFrom.TabIndex = 3;
            this.txtReplaceFrom.TextChanged += new System.EventHandler(this.DoConvertAllDatas);
            // 
            // txtReplaceTo
            // 
            this.txtReplaceTo.AcceptsTab = true;
            this.txtReplaceTo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtReplaceTo.Location = new System.Drawing.Point(148, 232);
            this.txtReplaceTo.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtReplaceTo.Multiline = true;
            this.txtReplaceTo.Name = "txtReplaceTo";
            this.txtReplaceTo.Size = new System.Drawing.Size(508, 126);
            this.txtReplaceTo.TabIndex = 3;
            this.txtReplaceTo.TextChanged += new System.EventHandler(this.DoConvertAllDatas);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(30, 197);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(82, 24);
            this.label3.TabIndex = 2;
            this.label3.Text = "查找模式";
            // 
            // rdoNormal
            // 
            this.rdoNormal.AutoSize = true;
            this.rdoNormal.Checked = true;
            this.rdoNormal.Location = new System.Drawing.Point(148, 194);
            this.rdoNormal.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.rdoNormal.Name = "rdoNormal";
            this.rdoNormal.Size = new System.Drawing.Size(103, 28);
            this.rdoNormal.TabIndex = 4;
            this.rdoNormal.TabStop = true;
            this.rdoNormal.Text = "普通模式";
            this.rdoNormal.UseVisualStyleBackColor = true;
            // 
            // rdoExtension
            // 
            this.rdoExtension.AutoSize = true;
            this.rdoExtension.Location = new System.Drawing.Point(316, 194);
            this.rdoExtension.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.rdoExtension.Name = "rdoExtension";
            this.rdoExtension.Size = new System.Drawing.Size(133, 28);
            this.rdoExtension.TabIndex = 4;
            this.rdoExtension.Text = "扩展(\\r,\\n,\\t)";
            this.rdoExtension.UseVisualStyleBackColor = true;
            this.rdoExtension.CheckedChanged += new System.EventHandler(this.DoConvertAllDatas);
            // 
            // ReplaceStringRule
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 24F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.rdoExtension);
            this.Controls.Add(this.rdoNormal);
            this.Controls.Add(this.txtReplaceTo);
            this.Controls.Add(this.txtReplaceFrom);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.ruleHeadBar1);
            this.Font = new System.Drawing.Font("微软雅黑", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "ReplaceStringRule";
            this.Size = new System.Drawing.Size(675, 369);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private DataConverter.Rules.RuleHeadBar ruleHeadBar1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtReplaceFrom;
        private System.Windows.Forms.TextBox txtReplaceTo;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.RadioButton rdoNormal;
        private System.Windows.Forms.RadioButton rdoExtension;
    }
}
