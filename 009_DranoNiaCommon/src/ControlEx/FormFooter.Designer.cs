#nullable enable

using System.Windows.Forms;

namespace DranoNiaCommon.ControlEx
{
    partial class FormFooter
    {

        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer? components = null;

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
            components = new System.ComponentModel.Container();
            lblAuthor = new System.Windows.Forms.Label();
            btnMenu = new System.Windows.Forms.Button();
            cmsMainMenu = new System.Windows.Forms.ContextMenuStrip(components);
            tsmiPrivacyPolicy = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator1 = new ToolStripSeparator();
            tsmiHelpDoc = new ToolStripMenuItem();
            tsmiContactAuthor = new ToolStripMenuItem();
            toolStripSeparator2 = new ToolStripSeparator();
            tsmiRegister = new ToolStripMenuItem();
            tsmiDonate = new ToolStripMenuItem();
            tsmiFeedback = new ToolStripMenuItem();
            tsmiDownloadSW = new ToolStripMenuItem();
            toolStripSeparator3 = new ToolStripSeparator();
            tsmiAbout = new ToolStripMenuItem();
            lblInfos = new System.Windows.Forms.Label();
            timerShowTime = new System.Windows.Forms.Timer(components);
            cmsMainMenu.SuspendLayout();
            SuspendLayout();
            // 
            // lblAuthor
            // 
            lblAuthor.Cursor = Cursors.Hand;
            lblAuthor.Dock = System.Windows.Forms.DockStyle.Right;
            lblAuthor.ForeColor = System.Drawing.Color.Blue;
            lblAuthor.Location = new System.Drawing.Point(537, 3);
            lblAuthor.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            lblAuthor.Name = "lblAuthor";
            lblAuthor.Size = new System.Drawing.Size(222, 31);
            lblAuthor.TabIndex = 0;
            lblAuthor.Text = "quadanex 版权所有";
            lblAuthor.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lblAuthor.Click += lblAuthor_Click;
            // 
            // btnMenu
            // 
            btnMenu.AutoSize = true;
            btnMenu.Dock = DockStyle.Right;
            btnMenu.FlatAppearance.BorderSize = 0;
            btnMenu.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Lime;
            btnMenu.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(128, 255, 128);
            btnMenu.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnMenu.ForeColor = System.Drawing.Color.Blue;
            btnMenu.Location = new System.Drawing.Point(428, 3);
            btnMenu.Name = "btnMenu";
            btnMenu.Size = new System.Drawing.Size(109, 31);
            btnMenu.TabIndex = 1;
            btnMenu.Text = "软件菜单";
            btnMenu.UseVisualStyleBackColor = true;
            btnMenu.Click += btnMenu_Click;
            // 
            // cmsMainMenu
            // 
            cmsMainMenu.Font = new System.Drawing.Font("Microsoft YaHei UI", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            cmsMainMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
            cmsMainMenu.Items.AddRange(new ToolStripItem[] { tsmiPrivacyPolicy, toolStripSeparator1, tsmiHelpDoc, tsmiContactAuthor, toolStripSeparator2, tsmiRegister, tsmiDonate, tsmiFeedback, tsmiDownloadSW, toolStripSeparator3, tsmiAbout });
            cmsMainMenu.Name = "cmsMainMenu";
            cmsMainMenu.Size = new System.Drawing.Size(169, 214);
            // 
            // tsmiPrivacyPolicy
            // 
            tsmiPrivacyPolicy.Name = "tsmiPrivacyPolicy";
            tsmiPrivacyPolicy.Size = new System.Drawing.Size(168, 24);
            tsmiPrivacyPolicy.Text = "隐私协议";
            tsmiPrivacyPolicy.Click += tsmiPrivacyPolicy_Click;
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new System.Drawing.Size(165, 6);
            // 
            // tsmiHelpDoc
            // 
            tsmiHelpDoc.Name = "tsmiHelpDoc";
            tsmiHelpDoc.Size = new System.Drawing.Size(168, 24);
            tsmiHelpDoc.Text = "帮助文档";
            tsmiHelpDoc.Click += tsmiHelpDoc_Click;
            // 
            // tsmiContactAuthor
            // 
            tsmiContactAuthor.Name = "tsmiContactAuthor";
            tsmiContactAuthor.Size = new System.Drawing.Size(168, 24);
            tsmiContactAuthor.Text = "联系作者";
            tsmiContactAuthor.Click += tsmiContactAuthor_Click;
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new System.Drawing.Size(165, 6);
            // 
            // tsmiRegister
            // 
            tsmiRegister.Name = "tsmiRegister";
            tsmiRegister.Size = new System.Drawing.Size(168, 24);
            tsmiRegister.Text = "注册软件";
            tsmiRegister.Click += tsmiRegister_Click;
            // 
            // tsmiDonate
            // 
            tsmiDonate.Name = "tsmiDonate";
            tsmiDonate.Size = new System.Drawing.Size(168, 24);
            tsmiDonate.Text = "赞助软件";
            tsmiDonate.Click += tsmiDonate_Click;
            // 
            // tsmiFeedback
            // 
            tsmiFeedback.Name = "tsmiFeedback";
            tsmiFeedback.Size = new System.Drawing.Size(168, 24);
            tsmiFeedback.Text = "意见建议反馈";
            tsmiFeedback.Click += tsmiFeedback_Click;
            // 
            // tsmiDownloadSW
            // 
            tsmiDownloadSW.Name = "tsmiDownloadSW";
            tsmiDownloadSW.Size = new System.Drawing.Size(168, 24);
            tsmiDownloadSW.Text = "更新软件";
            // 
            // toolStripSeparator3
            // 
            toolStripSeparator3.Name = "toolStripSeparator3";
            toolStripSeparator3.Size = new System.Drawing.Size(165, 6);
            // 
            // tsmiAbout
            // 
            tsmiAbout.Name = "tsmiAbout";
            tsmiAbout.Size = new System.Drawing.Size(168, 24);
            tsmiAbout.Text = "关于软件";
            tsmiAbout.Click += tsmiAbout_Click;
            // 
            // lblInfos
            // 
            lblInfos.Dock = System.Windows.Forms.DockStyle.Fill;
            lblInfos.Location = new System.Drawing.Point(3, 3);
            lblInfos.Name = "lblInfos";
            lblInfos.Size = new System.Drawing.Size(425, 31);
            lblInfos.TabIndex = 3;
            lblInfos.Text = "捐助信息";
            lblInfos.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // timerShowTime
            // 
            timerShowTime.Interval = 500;
            timerShowTime.Tick += timerShowTime_Tick;
            // 
            // FormFooter
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            Controls.Add(lblInfos);
            Controls.Add(btnMenu);
            Controls.Add(lblAuthor);
            Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            Name = "FormFooter";
            Padding = new System.Windows.Forms.Padding(3);
            Size = new System.Drawing.Size(762, 37);
            cmsMainMenu.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion

        private System.Windows.Forms.Label lblAuthor;
        private System.Windows.Forms.Button btnMenu;
        private System.Windows.Forms.ContextMenuStrip cmsMainMenu;
        private System.Windows.Forms.ToolStripMenuItem tsmiPrivacyPolicy;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem tsmiRegister;
        private System.Windows.Forms.ToolStripMenuItem tsmiAbout;
        private System.Windows.Forms.ToolStripMenuItem tsmiContactAuthor;
        private System.Windows.Forms.ToolStripMenuItem tsmiFeedback;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.Label lblInfos;
        private System.Windows.Forms.ToolStripMenuItem tsmiDonate;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem tsmiHelpDoc;
        private System.Windows.Forms.Timer timerShowTime;
        private System.Windows.Forms.ToolStripMenuItem tsmiDownloadSW;
    }
}
