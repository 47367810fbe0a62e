namespace BatchFileRenameCore.ComRenameRules
{
    partial class InsertDateTimeRule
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
            ruleHeadBar1 = new RuleHeadBar();
            label1 = new System.Windows.Forms.Label();
            dtpInsertDate = new System.Windows.Forms.DateTimePicker();
            label2 = new System.Windows.Forms.Label();
            cbDateFormat = new System.Windows.Forms.ComboBox();
            label3 = new System.Windows.Forms.Label();
            cbInsertPosition = new System.Windows.Forms.ComboBox();
            rdoPositionByIndex = new System.Windows.Forms.RadioButton();
            nudIndex = new System.Windows.Forms.NumericUpDown();
            label4 = new System.Windows.Forms.Label();
            chkFromRightToLeft = new System.Windows.Forms.CheckBox();
            rdoAfterString = new System.Windows.Forms.RadioButton();
            rdoBeforeString = new System.Windows.Forms.RadioButton();
            txtAfterString = new System.Windows.Forms.TextBox();
            txtBeforeString = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)nudIndex).BeginInit();
            SuspendLayout();
            // 
            // ruleHeadBar1
            // 
            ruleHeadBar1.BackColor = System.Drawing.Color.LightGray;
            ruleHeadBar1.DeleteRule = null;
            ruleHeadBar1.Dock = System.Windows.Forms.DockStyle.Top;
            ruleHeadBar1.Font = new System.Drawing.Font("微软雅黑", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            ruleHeadBar1.Location = new System.Drawing.Point(0, 0);
            ruleHeadBar1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            ruleHeadBar1.MaximumSize = new System.Drawing.Size(688, 45);
            ruleHeadBar1.MoveDown = null;
            ruleHeadBar1.MoveUp = null;
            ruleHeadBar1.Name = "ruleHeadBar1";
            ruleHeadBar1.Padding = new System.Windows.Forms.Padding(3);
            ruleHeadBar1.RuleName = "插入日期";
            ruleHeadBar1.RuleNo = 9;
            ruleHeadBar1.Size = new System.Drawing.Size(547, 45);
            ruleHeadBar1.TabIndex = 1;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(23, 60);
            label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(82, 24);
            label1.TabIndex = 2;
            label1.Text = "选择日期";
            // 
            // dtpInsertDate
            // 
            dtpInsertDate.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            dtpInsertDate.Location = new System.Drawing.Point(139, 52);
            dtpInsertDate.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            dtpInsertDate.Name = "dtpInsertDate";
            dtpInsertDate.Size = new System.Drawing.Size(395, 31);
            dtpInsertDate.TabIndex = 3;
            dtpInsertDate.ValueChanged += DoRenameAllFiles;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(23, 97);
            label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(82, 24);
            label2.TabIndex = 2;
            label2.Text = "日期格式";
            // 
            // cbDateFormat
            // 
            cbDateFormat.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            cbDateFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbDateFormat.FormattingEnabled = true;
            cbDateFormat.Items.AddRange(new object[] { "yyyy-mm-dd", "yyyy.mm.dd", "yyyymmdd", "yymmdd", "dd-mm-yyyy", "dd.mm.yyyy", "mm-dd-yyyy", "mm.dd.yyyy" });
            cbDateFormat.Location = new System.Drawing.Point(139, 91);
            cbDateFormat.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            cbDateFormat.Name = "cbDateFormat";
            cbDateFormat.Size = new System.Drawing.Size(395, 32);
            cbDateFormat.TabIndex = 4;
            cbDateFormat.SelectedIndexChanged += DoRenameAllFiles;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(23, 137);
            label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(82, 24);
            label3.TabIndex = 2;
            label3.Text = "插入位置";
            // 
            // cbInsertPosition
            // 
            cbInsertPosition.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            cbInsertPosition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbInsertPosition.FormattingEnabled = true;
            cbInsertPosition.Location = new System.Drawing.Point(139, 131);
            cbInsertPosition.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            cbInsertPosition.Name = "cbInsertPosition";
            cbInsertPosition.Size = new System.Drawing.Size(395, 32);
            cbInsertPosition.TabIndex = 4;
            cbInsertPosition.SelectedIndexChanged += DoRenameAllFiles;
            cbInsertPosition.SelectedValueChanged += cbInsertPosition_SelectedValueChanged;
            // 
            // rdoPositionByIndex
            // 
            rdoPositionByIndex.AutoSize = true;
            rdoPositionByIndex.Checked = true;
            rdoPositionByIndex.Location = new System.Drawing.Point(27, 175);
            rdoPositionByIndex.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            rdoPositionByIndex.Name = "rdoPositionByIndex";
            rdoPositionByIndex.Size = new System.Drawing.Size(157, 28);
            rdoPositionByIndex.TabIndex = 5;
            rdoPositionByIndex.TabStop = true;
            rdoPositionByIndex.Text = "指定位置后：第";
            rdoPositionByIndex.UseVisualStyleBackColor = true;
            rdoPositionByIndex.CheckedChanged += DoRenameAllFiles;
            // 
            // nudIndex
            // 
            nudIndex.Location = new System.Drawing.Point(219, 174);
            nudIndex.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            nudIndex.Name = "nudIndex";
            nudIndex.Size = new System.Drawing.Size(91, 31);
            nudIndex.TabIndex = 6;
            nudIndex.Value = new decimal(new int[] { 1, 0, 0, 0 });
            nudIndex.ValueChanged += DoRenameAllFiles;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(315, 176);
            label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(82, 24);
            label4.TabIndex = 2;
            label4.Text = "个字符后";
            // 
            // chkFromRightToLeft
            // 
            chkFromRightToLeft.AutoSize = true;
            chkFromRightToLeft.Location = new System.Drawing.Point(410, 173);
            chkFromRightToLeft.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            chkFromRightToLeft.Name = "chkFromRightToLeft";
            chkFromRightToLeft.Size = new System.Drawing.Size(104, 28);
            chkFromRightToLeft.TabIndex = 7;
            chkFromRightToLeft.Text = "从右往左";
            chkFromRightToLeft.UseVisualStyleBackColor = true;
            chkFromRightToLeft.CheckedChanged += DoRenameAllFiles;
            // 
            // rdoAfterString
            // 
            rdoAfterString.AutoSize = true;
            rdoAfterString.Location = new System.Drawing.Point(27, 218);
            rdoAfterString.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            rdoAfterString.Name = "rdoAfterString";
            rdoAfterString.Size = new System.Drawing.Size(175, 28);
            rdoAfterString.TabIndex = 5;
            rdoAfterString.Text = "指定字符后：字符";
            rdoAfterString.UseVisualStyleBackColor = true;
            rdoAfterString.CheckedChanged += DoRenameAllFiles;
            // 
            // rdoBeforeString
            // 
            rdoBeforeString.AutoSize = true;
            rdoBeforeString.Location = new System.Drawing.Point(27, 256);
            rdoBeforeString.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            rdoBeforeString.Name = "rdoBeforeString";
            rdoBeforeString.Size = new System.Drawing.Size(175, 28);
            rdoBeforeString.TabIndex = 5;
            rdoBeforeString.Text = "指定字符前：字符";
            rdoBeforeString.UseVisualStyleBackColor = true;
            rdoBeforeString.CheckedChanged += DoRenameAllFiles;
            // 
            // txtAfterString
            // 
            txtAfterString.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            txtAfterString.Location = new System.Drawing.Point(239, 212);
            txtAfterString.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            txtAfterString.Name = "txtAfterString";
            txtAfterString.Size = new System.Drawing.Size(295, 31);
            txtAfterString.TabIndex = 8;
            txtAfterString.TextChanged += DoRenameAllFiles;
            // 
            // txtBeforeString
            // 
            txtBeforeString.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            txtBeforeString.Location = new System.Drawing.Point(239, 256);
            txtBeforeString.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            txtBeforeString.Name = "txtBeforeString";
            txtBeforeString.Size = new System.Drawing.Size(295, 31);
            txtBeforeString.TabIndex = 8;
            txtBeforeString.TextChanged += DoRenameAllFiles;
            // 
            // InsertDateTimeRule
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(11F, 24F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(txtBeforeString);
            Controls.Add(txtAfterString);
            Controls.Add(chkFromRightToLeft);
            Controls.Add(nudIndex);
            Controls.Add(rdoBeforeString);
            Controls.Add(rdoAfterString);
            Controls.Add(rdoPositionByIndex);
            Controls.Add(cbInsertPosition);
            Controls.Add(cbDateFormat);
            Controls.Add(dtpInsertDate);
            Controls.Add(label4);
            Controls.Add(label3);
            Controls.Add(label2);
            Controls.Add(label1);
            Controls.Add(ruleHeadBar1);
            Font = new System.Drawing.Font("微软雅黑", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            Name = "InsertDateTimeRule";
            Size = new System.Drawing.Size(547, 301);
            ((System.ComponentModel.ISupportInitialize)nudIndex).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        private RuleHeadBar ruleHeadBar1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dtpInsertDate;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbDateFormat;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cbInsertPosition;
        private System.Windows.Forms.RadioButton rdoPositionByIndex;
        private System.Windows.Forms.NumericUpDown nudIndex;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox chkFromRightToLeft;
        private System.Windows.Forms.RadioButton rdoAfterString;
        private System.Windows.Forms.RadioButton rdoBeforeString;
        private System.Windows.Forms.TextBox txtAfterString;
        private System.Windows.Forms.TextBox txtBeforeString;
    }
}
