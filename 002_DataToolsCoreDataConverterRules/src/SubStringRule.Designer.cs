using System.ComponentModel;

namespace DataToolsCore.DataConverter.Rules
{
    partial class SubStringRule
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
            this.ruleHeadBar1 = new DataToolsCore.DataConverter.Rules.RuleHeadBar();
            nudLeftCount = new System.Windows.Forms.NumericUpDown();
            rdoCutLeft = new System.Windows.Forms.RadioButton();
            label4 = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            rdoCutRight = new System.Windows.Forms.RadioButton();
            nudRightCount = new System.Windows.Forms.NumericUpDown();
            label2 = new System.Windows.Forms.Label();
            rdoCutFromLeft = new System.Windows.Forms.RadioButton();
            nudLeftStartIndex = new System.Windows.Forms.NumericUpDown();
            nudLeftStartCharCount = new System.Windows.Forms.NumericUpDown();
            label3 = new System.Windows.Forms.Label();
            label5 = new System.Windows.Forms.Label();
            label6 = new System.Windows.Forms.Label();
            rdoCutFromRight = new System.Windows.Forms.RadioButton();
            nudRightStartIndex = new System.Windows.Forms.NumericUpDown();
            nudRightStartCharCount = new System.Windows.Forms.NumericUpDown();
            rdoSubStringAfter = new System.Windows.Forms.RadioButton();
            txtSubStrAfter = new System.Windows.Forms.TextBox();
            label7 = new System.Windows.Forms.Label();
            rdoSubStringBefore = new System.Windows.Forms.RadioButton();
            txtSubStrBefore = new System.Windows.Forms.TextBox();
            label8 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.nudLeftCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRightCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLeftStartIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLeftStartCharCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRightStartIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRightStartCharCount)).BeginInit();
            SuspendLayout();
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
            this.ruleHeadBar1.RuleName = "截取字符";
            this.ruleHeadBar1.RuleNo = 9;
            this.ruleHeadBar1.Size = new System.Drawing.Size(564, 45);
            this.ruleHeadBar1.TabIndex = 1;
            // 
            // nudLeftCount
            // 
            this.nudLeftCount.Location = new System.Drawing.Point(145, 56);
            this.nudLeftCount.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.nudLeftCount.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudLeftCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudLeftCount.Name = "nudLeftCount";
            this.nudLeftCount.Size = new System.Drawing.Size(80, 31);
            this.nudLeftCount.TabIndex = 9;
            this.nudLeftCount.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudLeftCount.ValueChanged += DoConvertAllDatas;
            // 
            // rdoCutLeft
            // 
            this.rdoCutLeft.AutoSize = true;
            this.rdoCutLeft.Checked = true;
            this.rdoCutLeft.Location = new System.Drawing.Point(30, 57);
            this.rdoCutLeft.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.rdoCutLeft.Name = "rdoCutLeft";
            this.rdoCutLeft.Size = new System.Drawing.Size(103, 28);
            this.rdoCutLeft.TabIndex = 8;
            this.rdoCutLeft.TabStop = true;
            this.rdoCutLeft.Text = "截取左侧";
            this.rdoCutLeft.UseVisualStyleBackColor = true;
            this.rdoCutLeft.CheckedChanged += DoConvertAllDatas;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(239, 59);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(64, 24);
            this.label4.TabIndex = 7;
            this.label4.Text = "个字符";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(239, 100);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(64, 24);
            this.label1.TabIndex = 7;
            this.label1.Text = "个字符";
            // 
            // rdoCutRight
            // 
            this.rdoCutRight.AutoSize = true;
            this.rdoCutRight.Location = new System.Drawing.Point(30, 98);
            this.rdoCutRight.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.rdoCutRight.Name = "rdoCutRight";
            this.rdoCutRight.Size = new System.Drawing.Size(103, 28);
            this.rdoCutRight.TabIndex = 8;
            this.rdoCutRight.Text = "截取右侧";
            this.rdoCutRight.UseVisualStyleBackColor = true;
            this.rdoCutRight.CheckedChanged += DoConvertAllDatas;
            // 
            // nudRightCount
            // 
            this.nudRightCount.Location = new System.Drawing.Point(145, 97);
            this.nudRightCount.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.nudRightCount.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudRightCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudRightCount.Name = "nudRightCount";
            this.nudRightCount.Size = new System.Drawing.Size(80, 31);
            this.nudRightCount.TabIndex = 9;
            this.nudRightCount.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudRightCount.ValueChanged += DoConvertAllDatas;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(239, 141);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(136, 24);
            this.label2.TabIndex = 7;
            this.label2.Text = "个字符起，截取";
            // 
            // rdoCutFromLeft
            // 
            this.rdoCutFromLeft.AutoSize = true;
            this.rdoCutFromLeft.Location = new System.Drawing.Point(30, 139);
            this.rdoCutFromLeft.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.rdoCutFromLeft.Name = "rodCutFromLeft";
            this.rdoCutFromLeft.Size = new System.Drawing.Size(103, 28);
            this.rdoCutFromLeft.TabIndex = 8;
            this.rdoCutFromLeft.Text = "从左侧第";
            this.rdoCutFromLeft.UseVisualStyleBackColor = true;
            this.rdoCutFromLeft.CheckedChanged += DoConvertAllDatas;
            // 
            // nudLeftStartIndex
            // 
            this.nudLeftStartIndex.Location = new System.Drawing.Point(145, 138);
            this.nudLeftStartIndex.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.nudLeftStartIndex.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudLeftStartIndex.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudLeftStartIndex.Name = "nudLeftStartIndex";
            this.nudLeftStartIndex.Size = new System.Drawing.Size(80, 31);
            this.nudLeftStartIndex.TabIndex = 9;
            this.nudLeftStartIndex.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudLeftStartIndex.ValueChanged += DoConvertAllDatas;
            // 
            // nudLeftStartCharCount
            // 
            this.nudLeftStartCharCount.Location = new System.Drawing.Point(389, 138);
            this.nudLeftStartCharCount.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.nudLeftStartCharCount.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudLeftStartCharCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudLeftStartCharCount.Name = "nudLeftStartCharCount";
            this.nudLeftStartCharCount.Size = new System.Drawing.Size(80, 31);
            this.nudLeftStartCharCount.TabIndex = 9;
            this.nudLeftStartCharCount.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudLeftStartCharCount.ValueChanged += DoConvertAllDatas;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(485, 141);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(64, 24);
            this.label3.TabIndex = 7;
            this.label3.Text = "个字符";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(485, 182);
            this.label5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(64, 24);
            this.label5.TabIndex = 7;
            this.label5.Text = "个字符";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(239, 182);
            this.label6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(136, 24);
            this.label6.TabIndex = 7;
            this.label6.Text = "个字符起，截取";
            // 
            // rdoCutFromRight
            // 
            this.rdoCutFromRight.AutoSize = true;
            this.rdoCutFromRight.Location = new System.Drawing.Point(30, 180);
            this.rdoCutFromRight.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.rdoCutFromRight.Name = "rodCutFromRight";
            this.rdoCutFromRight.Size = new System.Drawing.Size(103, 28);
            this.rdoCutFromRight.TabIndex = 8;
            this.rdoCutFromRight.Text = "从右侧第";
            this.rdoCutFromRight.UseVisualStyleBackColor = true;
            this.rdoCutFromRight.CheckedChanged += DoConvertAllDatas;
            // 
            // nudRightStartIndex
            // 
            this.nudRightStartIndex.Location = new System.Drawing.Point(145, 179);
            this.nudRightStartIndex.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.nudRightStartIndex.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudRightStartIndex.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudRightStartIndex.Name = "nudRightStartIndex";
            this.nudRightStartIndex.Size = new System.Drawing.Size(80, 31);
            this.nudRightStartIndex.TabIndex = 9;
            this.nudRightStartIndex.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudRightStartIndex.ValueChanged += DoConvertAllDatas;
            // 
            // nudRightStartCharCount
            // 
            this.nudRightStartCharCount.Location = new System.Drawing.Point(389, 179);
            this.nudRightStartCharCount.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.nudRightStartCharCount.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudRightStartCharCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudRightStartCharCount.Name = "nudRightStartCharCount";
            this.nudRightStartCharCount.Size = new System.Drawing.Size(80, 31);
            this.nudRightStartCharCount.TabIndex = 9;
            this.nudRightStartCharCount.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudRightStartCharCount.ValueChanged += DoConvertAllDatas;
            // 
            // rdoSubStringAfter
            // 
            this.rdoSubStringAfter.AutoSize = true;
            this.rdoSubStringAfter.Location = new System.Drawing.Point(30, 218);
            this.rdoSubStringAfter.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.rdoSubStringAfter.Name = "rdoSubStringAfter";
            this.rdoSubStringAfter.Size = new System.Drawing.Size(67, 28);
            this.rdoSubStringAfter.TabIndex = 8;
            this.rdoSubStringAfter.Text = "截取";
            this.rdoSubStringAfter.UseVisualStyleBackColor = true;
            this.rdoSubStringAfter.CheckedChanged += DoConvertAllDatas;
            // 
            // txtSubStrAfter
            // 
            this.txtSubStrAfter.Location = new System.Drawing.Point(104, 215);
            this.txtSubStrAfter.Name = "txtSubStrAfter";
            this.txtSubStrAfter.Size = new System.Drawing.Size(121, 31);
            this.txtSubStrAfter.TabIndex = 10;
            this.txtSubStrAfter.TextChanged += DoConvertAllDatas;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(239, 222);
            this.label7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(100, 24);
            this.label7.TabIndex = 7;
            this.label7.Text = "及之后字符";
            // 
            // rdoSubStringBefore
            // 
            this.rdoSubStringBefore.AutoSize = true;
            this.rdoSubStringBefore.Location = new System.Drawing.Point(30, 256);
            this.rdoSubStringBefore.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.rdoSubStringBefore.Name = "rdoSubStringBefore";
            this.rdoSubStringBefore.Size = new System.Drawing.Size(67, 28);
            this.rdoSubStringBefore.TabIndex = 8;
            this.rdoSubStringBefore.Text = "截取";
            this.rdoSubStringBefore.UseVisualStyleBackColor = true;
            this.rdoSubStringBefore.CheckedChanged += DoConvertAllDatas;
            // 
            // txtSubStrBefore
            // 
            this.txtSubStrBefore.Location = new System.Drawing.Point(104, 256);
            this.txtSubStrBefore.Name = "txtSubStrBefore";
            this.txtSubStrBefore.Size = new System.Drawing.Size(121, 31);
            this.txtSubStrBefore.TabIndex = 10;
            this.txtSubStrBefore.TextChanged += DoConvertAllDatas;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(239, 260);
            this.label8.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(100, 24);
            this.label8.TabIndex = 7;
            this.label8.Text = "及之前字符";
            // 
            // SubStringRule
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(11F, 24F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(this.txtSubStrBefore);
            Controls.Add(this.txtSubStrAfter);
            Controls.Add(this.nudRightStartCharCount);
            Controls.Add(this.nudLeftStartCharCount);
            Controls.Add(this.nudRightStartIndex);
            Controls.Add(this.nudLeftStartIndex);
            Controls.Add(this.nudRightCount);
            Controls.Add(this.nudLeftCount);
            Controls.Add(this.rdoSubStringBefore);
            Controls.Add(this.rdoSubStringAfter);
            Controls.Add(this.rdoCutFromRight);
            Controls.Add(this.rdoCutFromLeft);
            Controls.Add(this.rdoCutRight);
            Controls.Add(this.rdoCutLeft);
            Controls.Add(this.label6);
            Controls.Add(this.label2);
            Controls.Add(this.label5);
            Controls.Add(this.label3);
            Controls.Add(this.label8);
            Controls.Add(this.label7);
            Controls.Add(this.label1);
            Controls.Add(this.label4);
            Controls.Add(this.ruleHeadBar1);
            Font = new System.Drawing.Font("微软雅黑", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            Name = "SubStringRule";
            Size = new System.Drawing.Size(564, 293);
            ((System.ComponentModel.ISupportInitialize)(this.nudLeftCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRightCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLeftStartIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLeftStartCharCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRightStartIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRightStartCharCount)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        private RuleHeadBar ruleHeadBar1;
        private System.Windows.Forms.NumericUpDown nudLeftCount;
        private System.Windows.Forms.RadioButton rdoCutLeft;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton rdoCutRight;
        private System.Windows.Forms.NumericUpDown nudRightCount;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.RadioButton rdoCutFromLeft;
        private System.Windows.Forms.NumericUpDown nudLeftStartIndex;
        private System.Windows.Forms.NumericUpDown nudLeftStartCharCount;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.RadioButton rdoCutFromRight;
        private System.Windows.Forms.NumericUpDown nudRightStartIndex;
        private System.Windows.Forms.NumericUpDown nudRightStartCharCount;
        private System.Windows.Forms.RadioButton rdoSubStringAfter;
        private System.Windows.Forms.TextBox txtSubStrAfter;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.RadioButton rdoSubStringBefore;
        private System.Windows.Forms.TextBox txtSubStrBefore;
        private System.Windows.Forms.Label label8;
    }
}
