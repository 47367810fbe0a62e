using AntdUI;

namespace DranoNiaCommon.Forms.TextLoopPlay
{
    partial class TextLoopPlayForm
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            alertText = new Alert();
            cmsMain = new ContextMenuStrip(components);
            tsmiStyles = new ToolStripMenuItem();
            toolStripSeparator2 = new ToolStripSeparator();
            tsmiOptions = new ToolStripMenuItem();
            tsmiFullScreen = new ToolStripMenuItem();
            toolStripSeparator1 = new ToolStripSeparator();
            tsmiExit = new ToolStripMenuItem();
            cmsMain.SuspendLayout();
            SuspendLayout();
            // 
            // alertText
            // 
            alertText.ContextMenuStrip = cmsMain;
            alertText.Dock = DockStyle.Fill;
            alertText.Font = new System.Drawing.Font("Microsoft YaHei UI", 25.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            alertText.HandDragFolder = false;
            alertText.Location = new System.Drawing.Point(0, 0);
            alertText.LoopPauseOnMouseEnter = false;
            alertText.Name = "alertText";
            alertText.Size = new System.Drawing.Size(800, 450);
            alertText.TabIndex = 1;
            alertText.Text = "轮播文字    ";
            alertText.MouseDoubleClick += alertText_MouseDoubleClick;
            // 
            // cmsMain
            // 
            cmsMain.Font = new System.Drawing.Font("Microsoft YaHei UI", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            cmsMain.ImageScalingSize = new System.Drawing.Size(20, 20);
            cmsMain.Items.AddRange(new ToolStripItem[] { tsmiStyles, toolStripSeparator2, tsmiOptions, tsmiFullScreen, toolStripSeparator1, tsmiExit });
            cmsMain.Name = "cmsMain";
            cmsMain.Size = new System.Drawing.Size(171, 128);
            // 
            // tsmiStyles
            // 
            tsmiStyles.Name = "tsmiStyles";
            tsmiStyles.Size = new System.Drawing.Size(170, 28);
            tsmiStyles.Text = "内置样式";
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new System.Drawing.Size(167, 6);
            // 
            // tsmiOptions
            // 
            tsmiOptions.Name = "tsmiOptions";
            tsmiOptions.Size = new System.Drawing.Size(170, 28);
            tsmiOptions.Text = "自定义选项";
            tsmiOptions.Click += btnConfig_Click;
            // 
            // tsmiFullScreen
            // 
            tsmiFullScreen.Name = "tsmiFullScreen";
            tsmiFullScreen.Size = new System.Drawing.Size(170, 28);
            tsmiFullScreen.Text = "全屏";
            tsmiFullScreen.Click += tsmiFullScreen_Click;
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new System.Drawing.Size(167, 6);
            // 
            // tsmiExit
            // 
            tsmiExit.Name = "tsmiExit";
            tsmiExit.Size = new System.Drawing.Size(170, 28);
            tsmiExit.Text = "关闭";
            tsmiExit.Click += btnClose_Click;
            // 
            // TextLoopPlayForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = System.Drawing.Color.White;
            ClientSize = new System.Drawing.Size(800, 450);
            Controls.Add(alertText);
            Name = "TextLoopPlayForm";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "文字轮播";
            TopMost = true;
            Load += TextLoopPlayForm_Load;
            cmsMain.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        private Alert alertText;
        private ContextMenuStrip cmsMain;
        private ToolStripMenuItem tsmiOptions;
        private ToolStripMenuItem tsmiFullScreen;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem tsmiExit;
        private ToolStripMenuItem tsmiStyles;
        private ToolStripSeparator toolStripSeparator2;
    }
}
