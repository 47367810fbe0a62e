namespace DataToolsCore.DataConverter.Rules
{
    partial class NumberConvertRule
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
            this.cboCaseType = new System.Windows.Forms.ComboBox();
            this.lblScale = new System.Windows.Forms.Label();
            this.nudScale = new System.Windows.Forms.NumericUpDown();
            this.chkSplit = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.nudScale)).BeginInit();
            this.SuspendLayout();
            // 
            // ruleHeadBar1
            // 
            this.ruleHeadBar1.BackColor = System.Drawing.Color.LightGray;
            this.ruleHeadBar1.DeleteRule = null;
            this.ruleHeadBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ruleHeadBar1.Location = new System.Drawing.Point(0, 0);
            this.ruleHeadBar1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.ruleHeadBar1.MoveDown = null;
            this.ruleHeadBar1.MoveUp = null;
            this.ruleHeadBar1.Name = "ruleHeadBar1";
            this.ruleHeadBar1.Padding = new System.Windows.Forms.Padding(3);
            this.ruleHeadBar1.RuleName = "数值精度变换";
            this.ruleHeadBar1.RuleNo = 9;
            this.ruleHeadBar1.Size = new System.Drawing.Size(504, 45);
            this.ruleHeadBar1.TabIndex = 0;
            // 
            // cboCaseType
            // 
            this.cboCaseType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cboCaseType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCaseType.Font = new System.Drawing.Font("微软雅黑", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboCaseType.FormattingEnabled = true;
            this.cboCaseType.Items.AddRange(new object[] {
            "四舍五入",
            "四舍六入五成双",
            "无条件舍去",
            "无条件进位",
            "变换为金额大写"});
            this.cboCaseType.Location = new System.Drawing.Point(24, 55);
            this.cboCaseType.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cboCaseType.Name = "cboCaseType";
            this.cboCaseType.Size = new System.Drawing.Size(463, 32);
            this.cboCaseType.TabIndex = 1;
            this.cboCaseType.SelectedIndexChanged += new System.EventHandler(this.cboCaseType_SelectedIndexChanged);
            // 
            // lblScale
            // 
            this.lblScale.AutoSize = true;
            this.lblScale.Location = new System.Drawing.Point(40, 98);
            this.lblScale.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblScale.Name = "lblScale";
            this.lblScale.Size = new System.Drawing.Size(82, 24);
            this.lblScale.TabIndex = 2;
            this.lblScale.Text = "小数位数";
            // 
            // nudScale
            // 
            this.nudScale.Location = new System.Drawing.Point(135, 98);
            this.nudScale.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.nudScale.Name = "nudScale";
            this.nudScale.Size = new System.Drawing.Size(126, 31);
            this.nudScale.TabIndex = 3;
            this.nudScale.ValueChanged += new System.EventHandler(this.DoConvertAllDatas);
            // 
            // chkSplit
            // 
            this.chkSplit.AutoSize = true;
            this.chkSplit.Location = new System.Drawing.Point(279, 101);
            this.chkSplit.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.chkSplit.Name = "chkSplit";
            this.chkSplit.Size = new System.Drawing.Size(158, 28);
            this.chkSplit.TabIndex = 4;
            this.chkSplit.Text = "使用千位分隔符";
            this.chkSplit.UseVisualStyleBackColor = true;
            this.chkSplit.CheckedChanged += new System.EventHandler(this.DoConvertAllDatas);
            // 
            // NumberConvertRule
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 24F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chkSplit);
            this.Controls.Add(this.nudScale);
            this.Controls.Add(this.lblScale);
            this.Controls.Add(this.cboCaseType);
            this.Controls.Add(this.ruleHeadBar1);
            this.Font = new System.Drawing.Font("微软雅黑", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "NumberConvertRule";
            this.Size = new System.Drawing.Size(504, 141);
            ((System.ComponentModel.ISupportInitialize)(this.nudScale)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private RuleHeadBar ruleHeadBar1;
        private System.Windows.Forms.ComboBox cboCaseType;
        private System.Windows.Forms.Label lblScale;
        private System.Windows.Forms.NumericUpDown nudScale;
        private System.Windows.Forms.CheckBox chkSplit;
    }
}
