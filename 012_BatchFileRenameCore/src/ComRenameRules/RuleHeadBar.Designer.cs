namespace BatchFileRenameCore.ComRenameRules
{
    partial class RuleHeadBar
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
            lblNo = new Label();
            lblRuleName = new Label();
            btnDeleteRule = new Button();
            btnMoveDown = new Button();
            btnMoveUp = new Button();
            SuspendLayout();
            // 
            // lblNo
            // 
            lblNo.Dock = DockStyle.Left;
            lblNo.Location = new System.Drawing.Point(3, 3);
            lblNo.Margin = new Padding(4, 0, 4, 0);
            lblNo.Name = "lblNo";
            lblNo.Size = new System.Drawing.Size(56, 39);
            lblNo.TabIndex = 0;
            lblNo.Text = "9";
            lblNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblRuleName
            // 
            lblRuleName.Dock = DockStyle.Left;
            lblRuleName.Location = new System.Drawing.Point(59, 3);
            lblRuleName.Margin = new Padding(4, 0, 4, 0);
            lblRuleName.Name = "lblRuleName";
            lblRuleName.Size = new System.Drawing.Size(336, 39);
            lblRuleName.TabIndex = 1;
            lblRuleName.Text = "规则名称";
            lblRuleName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnDeleteRule
            // 
            btnDeleteRule.Dock = DockStyle.Right;
            btnDeleteRule.Location = new System.Drawing.Point(461, 3);
            btnDeleteRule.Margin = new Padding(4, 5, 4, 5);
            btnDeleteRule.Name = "btnDeleteRule";
            btnDeleteRule.Size = new System.Drawing.Size(67, 39);
            btnDeleteRule.TabIndex = 2;
            btnDeleteRule.Text = "删除";
            btnDeleteRule.UseVisualStyleBackColor = true;
            btnDeleteRule.Click += btnDeleteRule_Click;
            // 
            // btnMoveDown
            // 
            btnMoveDown.Dock = DockStyle.Right;
            btnMoveDown.Location = new System.Drawing.Point(402, 3);
            btnMoveDown.Margin = new Padding(4, 5, 4, 5);
            btnMoveDown.Name = "btnMoveDown";
            btnMoveDown.Size = new System.Drawing.Size(59, 39);
            btnMoveDown.TabIndex = 3;
            btnMoveDown.Text = "↓";
            btnMoveDown.UseVisualStyleBackColor = true;
            btnMoveDown.Click += btnMoveDown_Click;
            // 
            // btnMoveUp
            // 
            btnMoveUp.Dock = DockStyle.Right;
            btnMoveUp.Location = new System.Drawing.Point(343, 3);
            btnMoveUp.Margin = new Padding(4, 5, 4, 5);
            btnMoveUp.Name = "btnMoveUp";
            btnMoveUp.Size = new System.Drawing.Size(59, 39);
            btnMoveUp.TabIndex = 4;
            btnMoveUp.Text = "↑";
            btnMoveUp.UseVisualStyleBackColor = true;
            btnMoveUp.Click += btnMoveUp_Click;
            // 
            // RuleHeadBar
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(11F, 24F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = System.Drawing.Color.Khaki;
            Controls.Add(btnMoveUp);
            Controls.Add(btnMoveDown);
            Controls.Add(btnDeleteRule);
            Controls.Add(lblRuleName);
            Controls.Add(lblNo);
            Font = new System.Drawing.Font("微软雅黑", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            Margin = new Padding(4, 5, 4, 5);
            MaximumSize = new System.Drawing.Size(688, 45);
            Name = "RuleHeadBar";
            Padding = new Padding(3, 3, 3, 3);
            Size = new System.Drawing.Size(531, 45);
            ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lblNo;
        private System.Windows.Forms.Label lblRuleName;
        private System.Windows.Forms.Button btnDeleteRule;
        private System.Windows.Forms.Button btnMoveDown;
        private System.Windows.Forms.Button btnMoveUp;
    }
}
