using System;
using System.Drawing;
using System.Windows.Forms;

namespace DataToolsCore.DataConverter.Rules
{
    partial class RuleHeadBar
    {
        private System.ComponentModel.IContainer components = null;
        private Label lblNo;
        private Label lblRuleName;
        private Button btnDeleteRule;
        private Button btnMoveDown;
        private Button btnMoveUp;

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
            this.lblNo = new Label();
            this.lblRuleName = new Label();
            this.btnDeleteRule = new Button();
            this.btnMoveDown = new Button();
            this.btnMoveUp = new Button();
            this.SuspendLayout();
            // 
            // lblNo
            // 
            this.lblNo.Dock = DockStyle.Left;
            this.lblNo.Location = new Point(3, 3);
            this.lblNo.Margin = new Padding(4, 0, 4, 0);
            this.lblNo.Name = "lblNo";
            this.lblNo.Size = new Size(56, 39);
            this.lblNo.TabIndex = 0;
            this.lblNo.Text = "9";
            this.lblNo.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblRuleName
            // 
            this.lblRuleName.Dock = DockStyle.Left;
            this.lblRuleName.Location = new Point(59, 3);
            this.lblRuleName.Margin = new Padding(4, 0, 4, 0);
            this.lblRuleName.Name = "lblRuleName";
            this.lblRuleName.Size = new Size(336, 39);
            this.lblRuleName.TabIndex = 1;
            this.lblRuleName.Text = "规则名称";
            this.lblRuleName.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // btnDeleteRule
            // 
            this.btnDeleteRule.Dock = DockStyle.Right;
            this.btnDeleteRule.Location = new Point(456, 3);
            this.btnDeleteRule.Margin = new Padding(4, 5, 4, 5);
            this.btnDeleteRule.Name = "btnDeleteRule";
            this.btnDeleteRule.Size = new Size(67, 39);
            this.btnDeleteRule.TabIndex = 2;
            this.btnDeleteRule.Text = "删除";
            this.btnDeleteRule.UseVisualStyleBackColor = true;
            this.btnDeleteRule.Click += new EventHandler(this.btnDeleteRule_Click);
            // 
            // btnMoveDown
            // 
            this.btnMoveDown.Dock = DockStyle.Right;
            this.btnMoveDown.Location = new Point(397, 3);
            this.btnMoveDown.Margin = new Padding(4, 5, 4, 5);
            this.btnMoveDown.Name = "btnMoveDown";
            this.btnMoveDown.Size = new Size(59, 39);
            this.btnMoveDown.TabIndex = 3;
            this.btnMoveDown.Text = "↓";
            this.btnMoveDown.UseVisualStyleBackColor = true;
            this.btnMoveDown.Click += new EventHandler(this.btnMoveDown_Click);
            // 
            // btnMoveUp
            // 
            this.btnMoveUp.Dock = DockStyle.Right;
            this.btnMoveUp.Location = new Point(338, 3);
            this.btnMoveUp.Margin = new Padding(4, 5, 4, 5);
            this.btnMoveUp.Name = "btnMoveUp";
            this.btnMoveUp.Size = new Size(59, 39);
            this.btnMoveUp.TabIndex = 4;
            this.btnMoveUp.Text = "↑";
            this.btnMoveUp.UseVisualStyleBackColor = true;
            this.btnMoveUp.Click += new EventHandler(this.btnMoveUp_Click);
            // 
            // RuleHeadBar
            // 
            this.AutoScaleDimensions = new SizeF(11F, 24F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Yellow;
            this.Controls.Add(this.btnMoveUp);
            this.Controls.Add(this.btnMoveDown);
            this.Controls.Add(this.btnDeleteRule);
            this.Controls.Add(this.lblRuleName);
            this.Controls.Add(this.lblNo);
            this.Font = new Font("微软雅黑", 10.8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new Padding(4, 5, 4, 5);
            this.Name = "RuleHeadBar";
            this.Padding = new Padding(3, 3, 3, 3);
            this.Size = new Size(526, 45);
            this.ResumeLayout(false);
        }
    }
}
