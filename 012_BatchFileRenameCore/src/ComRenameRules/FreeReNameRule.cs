/*
 * A rename rule panel where each line typed in the multiline input gives the new name for the file
 * at the same index, optionally keeping the original extension. RenameFile splits the text again
 * on every call. Edits to the input or to the extension check box call the base class's
 * DoRenameAllFiles.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace BatchFileRenameCore.ComRenameRules {
    public class FreeReNameRule : RenameRuleBase {
        private System.ComponentModel.IContainer components = null;
        private RuleHeadBar ruleHeadBar1;
        private AntdUI.Input txtNewName;
        private CheckBox chkKeepExt;

        public FreeReNameRule() {
            InitializeComponent();
            this.RuleHeadBar = ruleHeadBar1;
        }



        public override string RenameFile(int fileIdx, string fileName) {
            string ext = Path.GetExtension(fileName);
            // Path.GetExtension includes the dot, so line "report" for "a.txt" becomes
            // "report.txt" when checked, and plain "report" when unchecked.
            if (!this.chkKeepExt.Checked) {
                ext = string.Empty;
            }
            var splitter = new[] { Environment.NewLine };
            // Only the exact Environment.NewLine sequence separates names. Because of
            // StringSplitOptions.None, empty lines stay in the array, so later lines keep their
            // file index.
            var lines = this.txtNewName.Text.Split(splitter, StringSplitOptions.None);

            // Files without a matching line, or whose line is blank, keep their full original name,
            // whatever the extension option says.
            if (fileIdx < lines.Length && !string.IsNullOrWhiteSpace(lines[fileIdx])) {
                return lines[fileIdx] + ext;
            }

            return fileName;
        }

        private void DoRenameAllFiles(object sender, EventArgs e) {
            DoRenameAllFiles();
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            this.ruleHeadBar1 = new RuleHeadBar();
            this.txtNewName = new AntdUI.Input();
            chkKeepExt = new CheckBox();
            SuspendLayout();
            // 
            // ruleHeadBar1
            // 
            this.ruleHeadBar1.BackColor = Color.LightGray;
            this.ruleHeadBar1.DeleteRule = null;
            this.ruleHeadBar1.Dock = DockStyle.Top;
            this.ruleHeadBar1.Font = new Font("微软雅黑", 10.8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.ruleHeadBar1.Location = new Point(0, 0);
            this.ruleHeadBar1.Margin = new Padding(4, 6, 4, 6);
            this.ruleHeadBar1.MaximumSize = new Size(688, 45);
            this.ruleHeadBar1.MoveDown = null;
            this.ruleHeadBar1.MoveUp = null;
            this.ruleHeadBar1.Name = "ruleHeadBar1";
            this.ruleHeadBar1.Padding = new Padding(3);
            this.ruleHeadBar1.RuleName = "自由改名";
            this.ruleHeadBar1.RuleNo = 9;
            this.ruleHeadBar1.Size = new Size(566, 45);
            this.ruleHeadBar1.TabIndex = 1;
            // 
            // txtNewName
            // 
            this.txtNewName.AutoScroll = true;
            this.txtNewName.Dock = DockStyle.Fill;
            this.txtNewName.Location = new Point(0, 45);
            this.txtNewName.Margin = new Padding(4, 5, 4, 5);
            this.txtNewName.Multiline = true;
            this.txtNewName.Name = "txtNewName";
            this.txtNewName.PlaceholderText = "请按照文件一览顺序输入新文件名，一行一个。";
            this.txtNewName.Size = new Size(566, 261);
            this.txtNewName.TabIndex = 2;
            this.txtNewName.TextChanged += new EventHandler(this.DoRenameAllFiles);
            // 
            // chkKeepExt
            // 
            this.chkKeepExt.AutoSize = true;
            this.chkKeepExt.Checked = true;
            this.chkKeepExt.CheckState = CheckState.Checked;
            this.chkKeepExt.Dock = DockStyle.Bottom;
            this.chkKeepExt.Location = new Point(0, 306);
            this.chkKeepExt.Margin = new Padding(4, 3, 4, 3);
            this.chkKeepExt.Name = "chkKeepExt";
            this.chkKeepExt.Padding = new Padding(5, 0, 0, 0);
            this.chkKeepExt.Size = new Size(566, 28);
            this.chkKeepExt.TabIndex = 4;
            this.chkKeepExt.Text = "保留原后缀";
            this.chkKeepExt.UseVisualStyleBackColor = true;
            this.chkKeepExt.CheckedChanged += new EventHandler(this.DoRenameAllFiles);
            // 
            // FreeReNameRule
            // 
            AutoScaleDimensions = new SizeF(11F, 24F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(this.txtNewName);
            Controls.Add(this.chkKeepExt);
            Controls.Add(this.ruleHeadBar1);
            Font = new Font("微软雅黑", 10.8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            Margin = new Padding(4, 5, 4, 5);
            Name = "FreeReNameRule";
            Size = new Size(566, 334);
            ResumeLayout(false);
            PerformLayout();

        }

        #endregion
    }
}
