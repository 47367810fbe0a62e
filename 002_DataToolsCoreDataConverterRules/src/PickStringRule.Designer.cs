namespace DataToolsCore.DataConverter.Rules
{
    partial class PickStringRule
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
            this.chkPickLetter = new System.Windows.Forms.CheckBox();
            this.chkPickNumber = new System.Windows.Forms.CheckBox();
            this.chkPickMark = new System.Windows.Forms.CheckBox();
            this.chkPickChinese = new System.Windows.Forms.CheckBox();
            this.chkPickString = new System.Windows.Forms.CheckBox();
            this.txtPickString = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // ruleHeadBar1
            // 
            this.ruleHeadBar1.BackColor = System.Drawing.Color.LightGray;
            this.ruleHeadBar1.DeleteRule = null;
            this.ruleHeadBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ruleHeadBar1.Font = new System.Drawing.Font("微软雅黑", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ruleHeadBar1.Location = new System.Drawing.Point(0, 0);
            this.ruleHeadBar1.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.ruleHeadBar1.MoveDown = null;
            this.ruleHeadBar1.MoveUp = null;
            this.ruleHeadBar1.Name = "ruleHeadBar1";
            this.ruleHeadBar1.Padding = new System.Windows.Forms.Padding(3);
            this.ruleHeadBar1.RuleName = "提取字符";
            this.ruleHeadBar1.RuleNo = 9;
            this.ruleHeadBar1.Size = new System.Drawing.Size(554, 45);
            this.ruleHeadBar1.TabIndex = 1;
            // 
            // chkPickLetter
            // 
            this.chkPickLetter.AutoSize = true;
            this.chkPickLetter.Location = new System.Drawing.Point(39, 52);
            this.chkPickLetter.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.chkPickLetter.Name = "chkPickLetter";
            this.chkPickLetter.Size = new System.Drawing.Size(140, 28);
            this.chkPickLetter.TabIndex = 2;
            this.chkPickLetter.Text = "所有英文字母";
            this.chkPickLetter.UseVisualStyleBackColor = true;
            this.chkPickLetter.CheckStateChanged += new System.EventHandler(this.DoConvertAllDatas);
            // 
            // chkPickNumber
            // 
            this.chkPickNumber.AutoSize = true;
            this.chkPickNumber.Location = new System.Drawing.Point(289, 52);
            this.chkPickNumber.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.chkPickNumber.Name = "chkPickNumber";
            this.chkPickNumber.Size = new System.Drawing.Size(104, 28);
            this.chkPickNumber.TabIndex = 2;
            this.chkPickNumber.Text = "所有数字";
            this.chkPickNumber.UseVisualStyleBackColor = true;
            this.chkPickNumber.CheckStateChanged += new System.EventHandler(this.DoConvertAllDatas);
            // 
            // chkPickMark
            // 
            this.chkPickMark.AutoSize = true;
            this.chkPickMark.Location = new System.Drawing.Point(39, 84);
            this.chkPickMark.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.chkPickMark.Name = "chkPickMark";
            this.chkPickMark.Size = new System.Drawing.Size(104, 28);
            this.chkPickMark.TabIndex = 2;
            this.chkPickMark.Text = "所有符号";
            this.chkPickMark.UseVisualStyleBackColor = true;
            this.chkPickMark.CheckStateChanged += new System.EventHandler(this.DoConvertAllDatas);
            // 
            // chkPickChinese
            // 
            this.chkPickChinese.AutoSize = true;
            this.chkPickChinese.Location = new System.Drawing.Point(289, 84);
            this.chkPickChinese.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.chkPickChinese.Name = "chkPickChinese";
            this.chkPickChinese.Size = new System.Drawing.Size(140, 28);
            this.chkPickChinese.TabIndex = 2;
            this.chkPickChinese.Text = "所有中文字符";
            this.chkPickChinese.UseVisualStyleBackColor = true;
            this.chkPickChinese.CheckStateChanged += new System.EventHandler(this.DoConvertAllDatas);
            // 
            // chkPickString
            // 
            this.chkPickString.AutoSize = true;
            this.chkPickString.Location = new System.Drawing.Point(39, 116);
            this.chkPickString.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.chkPickString.Name = "chkPickString";
            this.chkPickString.Size = new System.Drawing.Size(140, 28);
            this.chkPickString.TabIndex = 2;
            this.chkPickString.Text = "提取指定字符";
            this.chkPickString.UseVisualStyleBackColor = true;
            this.chkPickString.CheckedChanged += new System.EventHandler(this.chkPickString_CheckedChanged);
            // 
            // txtPickString
            // 
            this.txtPickString.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPickString.Enabled = false;
            this.txtPickString.Location = new System.Drawing.Point(211, 113);
            this.txtPickString.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtPickString.Name = "txtPickString";
            this.txtPickString.Size = new System.Drawing.Size(325, 31);
            this.txtPickString.TabIndex = 3;
            this.txtPickString.TextChanged += new System.EventHandler(this.DoConvertAllDatas);
            // 
            // PickStringRule
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 24F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtPickString);
            this.Controls.Add(this.chkPickNumber);
            this.Controls.Add(this.chkPickChinese);
            this.Controls.Add(this.chkPickString);
            this.Controls.Add(this.chkPickMark);
            this.Controls.Add(this.chkPickLetter);
            this.Controls.Add(this.ruleHeadBar1);
            this.Font = new System.Drawing.Font("微软雅黑", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "PickStringRule";
            this.Size = new System.Drawing.Size(554, 157);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private DataConverter.Rules.RuleHeadBar ruleHeadBar1;
        private System.Windows.Forms.CheckBox chkPickLetter;
        private System.Windows.Forms.CheckBox chkPickNumber;
        private System.Windows.Forms.CheckBox chkPickMark;
        private System.Windows.Forms.CheckBox chkPickChinese;
        private System.Windows.Forms.CheckBox chkPickString;
        private System.Windows.Forms.TextBox txtPickString;
    }
}
