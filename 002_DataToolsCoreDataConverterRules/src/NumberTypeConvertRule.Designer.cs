namespace DataToolsCore.DataConverter.Rules
{
    partial class NumberTypeConvertRule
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
            this.cboNumberType = new System.Windows.Forms.ComboBox();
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
            this.ruleHeadBar1.RuleName = "数值符号变换";
            this.ruleHeadBar1.RuleNo = 9;
            this.ruleHeadBar1.Size = new System.Drawing.Size(572, 45);
            this.ruleHeadBar1.TabIndex = 0;
            // 
            // cboNumberType
            // 
            this.cboNumberType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cboNumberType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboNumberType.FormattingEnabled = true;
            this.cboNumberType.Location = new System.Drawing.Point(36, 54);
            this.cboNumberType.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cboNumberType.Name = "cboNumberType";
            this.cboNumberType.Size = new System.Drawing.Size(511, 32);
            this.cboNumberType.TabIndex = 1;
            this.cboNumberType.SelectedIndexChanged += new System.EventHandler(this.DoConvertAllDatas);
            // 
            // NumberTypeConvertRule
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 24F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cboNumberType);
            this.Controls.Add(this.ruleHeadBar1);
            this.Font = new System.Drawing.Font("微软雅黑", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "NumberTypeConvertRule";
            this.Size = new System.Drawing.Size(572, 99);
            this.ResumeLayout(false);

        }

        #endregion

        private RuleHeadBar ruleHeadBar1;
        private System.Windows.Forms.ComboBox cboNumberType;
    }
}
