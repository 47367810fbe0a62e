namespace DataToolsCore.DataConverter.Rules
{
    partial class InsertStringRule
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
            this.txtBeforeString = new System.Windows.Forms.TextBox();
            this.txtAfterString = new System.Windows.Forms.TextBox();
            this.chkFromRightToLeft = new System.Windows.Forms.CheckBox();
            this.nudIndex = new System.Windows.Forms.NumericUpDown();
            this.rdoBeforeString = new System.Windows.Forms.RadioButton();
            this.rdoAfterString = new System.Windows.Forms.RadioButton();
            this.rdoPositionByIndex = new System.Windows.Forms.RadioButton();
            this.cbInsertPosition = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtInsertString = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.nudIndex)).BeginInit();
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
            this.ruleHeadBar1.RuleName = "插入字符";
            this.ruleHeadBar1.RuleNo = 9;
            this.ruleHeadBar1.Size = new System.Drawing.Size(614, 45);
            this.ruleHeadBar1.TabIndex = 1;
            // 
            // txtBeforeString
            // 
            this.txtBeforeString.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBeforeString.Location = new System.Drawing.Point(244, 224);
            this.txtBeforeString.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtBeforeString.Name = "txtBeforeString";
            this.txtBeforeString.Size = new System.Drawing.Size(351, 31);
            this.txtBeforeString.TabIndex = 19;
            this.txtBeforeString.TextChanged += new System.EventHandler(this.DoConvertAllDatas);
            // 
            // txtAfterString
            // 
            this.txtAfterString.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAfterString.Location = new System.Drawing.Point(244, 179);
            this.txtAfterString.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtAfterString.Name = "txtAfterString";
            this.txtAfterString.Size = new System.Drawing.Size(351, 31);
            this.txtAfterString.TabIndex = 20;
            this.txtAfterString.TextChanged += new System.EventHandler(this.DoConvertAllDatas);
            // 
            // chkFromRightToLeft
            // 
            this.chkFromRightToLeft.AutoSize = true;
            this.chkFromRightToLeft.Location = new System.Drawing.Point(446, 140);
            this.chkFromRightToLeft.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.chkFromRightToLeft.Name = "chkFromRightToLeft";
            this.chkFromRightToLeft.Size = new System.Drawing.Size(104, 28);
            this.chkFromRightToLeft.TabIndex = 18;
            this.chkFromRightToLeft.Text = "从右往左";
            this.chkFromRightToLeft.UseVisualStyleBackColor = true;
            this.chkFromRightToLeft.CheckedChanged += new System.EventHandler(this.DoConvertAllDatas);
            // 
            // nudIndex
            // 
            this.nudIndex.Location = new System.Drawing.Point(223, 139);
            this.nudIndex.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.nudIndex.Name = "nudIndex";
            this.nudIndex.Size = new System.Drawing.Size(91, 31);
            this.nudIndex.TabIndex = 17;
            this.nudIndex.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudIndex.ValueChanged += new System.EventHandler(this.DoConvertAllDatas);
            // 
            // rdoBeforeString
            // 
            this.rdoBeforeString.AutoSize = true;
            this.rdoBeforeString.Location = new System.Drawing.Point(32, 221);
            this.rdoBeforeString.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.rdoBeforeString.Name = "rdoBeforeString";
            this.rdoBeforeString.Size = new System.Drawing.Size(175, 28);
            this.rdoBeforeString.TabIndex = 14;
            this.rdoBeforeString.Text = "指定字符前：字符";
            this.rdoBeforeString.UseVisualStyleBackColor = true;
            this.rdoBeforeString.CheckedChanged += new System.EventHandler(this.DoConvertAllDatas);
            // 
            // rdoAfterString
            // 
            this.rdoAfterString.AutoSize = true;
            this.rdoAfterString.Location = new System.Drawing.Point(32, 182);
            this.rdoAfterString.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.rdoAfterString.Name = "rdoAfterString";
            this.rdoAfterString.Size = new System.Drawing.Size(175, 28);
            this.rdoAfterString.TabIndex = 15;
            this.rdoAfterString.Text = "指定字符后：字符";
            this.rdoAfterString.UseVisualStyleBackColor = true;
            this.rdoAfterString.CheckedChanged += new System.EventHandler(this.DoConvertAllDatas);
            // 
            // rdoPositionByIndex
            // 
            this.rdoPositionByIndex.AutoSize = true;
            this.rdoPositionByIndex.Checked = true;
            this.rdoPositionByIndex.Location = new System.Drawing.Point(32, 141);
            this.rdoPositionByIndex.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.rdoPositionByIndex.Name = "rdoPositionByIndex";
            this.rdoPositionByIndex.Size = new System.Drawing.Size(157, 28);
            this.rdoPositionByIndex.TabIndex = 16;
            this.rdoPositionByIndex.TabStop = true;
            this.rdoPositionByIndex.Text = "指定位置后：第";
            this.rdoPositionByIndex.UseVisualStyleBackColor = true;
            this.rdoPositionByIndex.CheckedChanged += new System.EventHandler(this.DoConvertAllDatas);
            // 
            // cbInsertPosition
            // 
            this.cbInsertPosition.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbInsertPosition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbInsertPosition.FormattingEnabled = true;
            this.cbInsertPosition.Location = new System.Drawing.Point(143, 97);
            this.cbInsertPosition.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cbInsertPosition.Name = "cbInsertPosition";
            this.cbInsertPosition.Size = new System.Drawing.Size(452, 32);
            this.cbInsertPosition.TabIndex = 12;
            this.cbInsertPosition.SelectedIndexChanged += new System.EventHandler(this.DoConvertAllDatas);
            this.cbInsertPosition.SelectedValueChanged += new System.EventHandler(this.cbInsertPosition_SelectedValueChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(319, 142);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(82, 24);
            this.label4.TabIndex = 9;
            this.label4.Text = "个字符后";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(28, 99);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(82, 24);
            this.label3.TabIndex = 10;
            this.label3.Text = "插入位置";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(28, 59);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(82, 24);
            this.label2.TabIndex = 11;
            this.label2.Text = "插入字符";
            // 
            // txtInsertString
            // 
            this.txtInsertString.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtInsertString.Location = new System.Drawing.Point(143, 55);
            this.txtInsertString.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtInsertString.Name = "txtInsertString";
            this.txtInsertString.Size = new System.Drawing.Size(452, 31);
            this.txtInsertString.TabIndex = 21;
            this.txtInsertString.TextChanged += new System.EventHandler(this.DoConvertAllDatas);
            // 
            // InsertStringRule
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 24F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtInsertString);
            this.Controls.Add(this.txtBeforeString);
            this.Controls.Add(this.txtAfterString);
            this.Controls.Add(this.chkFromRightToLeft);
            this.Controls.Add(this.nudIndex);
            this.Controls.Add(this.rdoBeforeString);
            this.Controls.Add(this.rdoAfterString);
            this.Controls.Add(this.rdoPositionByIndex);
            this.Controls.Add(this.cbInsertPosition);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.ruleHeadBar1);
            this.Font = new System.Drawing.Font("微软雅黑", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "InsertStringRule";
            this.Size = new System.Drawing.Size(614, 267);
            ((System.ComponentModel.ISupportInitialize)(this.nudIndex)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private RuleHeadBar ruleHeadBar1;
        private System.Windows.Forms.TextBox txtBeforeString;
        private System.Windows.Forms.TextBox txtAfterString;
        private System.Windows.Forms.CheckBox chkFromRightToLeft;
        private System.Windows.Forms.NumericUpDown nudIndex;
        private System.Windows.Forms.RadioButton rdoBeforeString;
        private System.Windows.Forms.RadioButton rdoAfterString;
        private System.Windows.Forms.RadioButton rdoPositionByIndex;
        private System.Windows.Forms.ComboBox cbInsertPosition;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtInsertString;
    }
}
