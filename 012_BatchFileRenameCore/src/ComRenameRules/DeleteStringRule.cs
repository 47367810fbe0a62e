/*
 * A rename rule panel that strips chosen kinds of characters from a file's base name and can drop
 * its extension. RenameFile reads the check boxes and text box on every call, so its result
 * follows the panel's current state. Each control routes its change event to the base class's
 * DoRenameAllFiles, and the delete-string check box also toggles whether its text box can be
 * edited.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace BatchFileRenameCore.ComRenameRules {
    public class DeleteStringRule : RenameRuleBase {
        private System.ComponentModel.IContainer components = null;
        private RuleHeadBar ruleHeadBar1;
        private CheckBox chkDeleteLetter;
        private CheckBox chkDeleteNumber;
        private CheckBox chkDeleteMark;
        private CheckBox chkDeleteChinese;
        private CheckBox chkDeleteString;
        private TextBox txtDeleteString;
        private CheckBox chkDeleteExtension;

        public DeleteStringRule() {
            InitializeComponent();
            // Must run after InitializeComponent, because ruleHeadBar1 is null until then.
            this.RuleHeadBar = ruleHeadBar1;
        }



        public override string RenameFile(int fileIdx, string fileName) {
            // Removals run in a fixed order on the name without its extension: digits, marks,
            // ASCII letters, characters above 127, then the typed string. For example,
            // "IMG_07.jpg" with digits and marks checked gives "IMG" plus ".jpg".
            string newFileName = Path.GetFileNameWithoutExtension(fileName);
            string ext = Path.GetExtension(fileName);
            if (this.chkDeleteNumber.Checked) {
                for (int i = 0; i < 10; i++) {
                    newFileName = newFileName.Replace(i.ToString(), "");
                }
            }
            if (this.chkDeleteMark.Checked) {
                string markChars = "~`!@#$%^&*()-_+=;:'\",.";
                foreach (var c in markChars) {
                    newFileName = newFileName.Replace(c.ToString(), "");
                }

            }
            if (this.chkDeleteLetter.Checked) {
                for (char c = 'a'; c <= 'z'; c++) {
                    newFileName = newFileName.Replace(c.ToString(), "");
                }
                for (char c = 'A'; c <= 'Z'; c++) {
                    newFileName = newFileName.Replace(c.ToString(), "");
                }
            }
            if (this.chkDeleteChinese.Checked) {
                // The loop walks the string as it was before this step, because reassigning
                // newFileName does not change the instance being enumerated. Every character above
                // 127 is removed, not only Chinese ones.
                foreach (var c in newFileName) {
                    if (c > 127) {
                        newFileName = newFileName.Replace(c.ToString(), "");
                    }
                }

            }
            // This runs after the other removals, so with digits also checked, a typed "1b" no
            // longer matches "a1b", which has already become "ab".
            if (this.chkDeleteString.Checked && !string.IsNullOrEmpty(this.txtDeleteString.Text)) {
                newFileName = newFileName.Replace(this.txtDeleteString.Text, "");
            }
            if (this.chkDeleteExtension.Checked) {
                return newFileName;
            }
            return newFileName + ext;
        }

        private void chkDeleteString_CheckedChanged(object sender, EventArgs e) {
            // The box starts disabled in the designer, and this keeps it in step with the check
            // box.
            this.txtDeleteString.Enabled = this.chkDeleteString.Checked;
            DoRenameAllFiles();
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
            this.chkDeleteLetter = new CheckBox();
            this.chkDeleteNumber = new CheckBox();
            this.chkDeleteMark = new CheckBox();
            this.chkDeleteChinese = new CheckBox();
            this.chkDeleteString = new CheckBox();
            this.txtDeleteString = new TextBox();
            this.chkDeleteExtension = new CheckBox();
            SuspendLayout();
            // 
            // ruleHeadBar1
            // 
            this.ruleHeadBar1.BackColor = Color.LightGray;
            this.ruleHeadBar1.DeleteRule = null;
            this.ruleHeadBar1.Dock = DockStyle.Top;
            this.ruleHeadBar1.Location = new Point(0, 0);
            this.ruleHeadBar1.Margin = new Padding(4, 6, 4, 6);
            this.ruleHeadBar1.MoveDown = null;
            this.ruleHeadBar1.MoveUp = null;
            this.ruleHeadBar1.Name = "ruleHeadBar1";
            this.ruleHeadBar1.Padding = new Padding(3, 3, 3, 3);
            this.ruleHeadBar1.RuleName = "删除字符";
            this.ruleHeadBar1.RuleNo = 9;
            this.ruleHeadBar1.Size = new Size(602, 45);
            this.ruleHeadBar1.TabIndex = 1;
            // 
            // chkDeleteLetter
            // 
            this.chkDeleteLetter.AutoSize = true;
            this.chkDeleteLetter.Location = new Point(58, 53);
            this.chkDeleteLetter.Margin = new Padding(4, 5, 4, 5);
            this.chkDeleteLetter.Name = "chkDeleteLetter";
            this.chkDeleteLetter.Size = new Size(140, 28);
            this.chkDeleteLetter.TabIndex = 2;
            this.chkDeleteLetter.Text = "所有英文字母";
            this.chkDeleteLetter.UseVisualStyleBackColor = true;
            this.chkDeleteLetter.CheckedChanged += new EventHandler(this.DoRenameAllFiles);
            // 
            // chkDeleteNumber
            // 
            this.chkDeleteNumber.AutoSize = true;
            this.chkDeleteNumber.Location = new Point(308, 53);
            this.chkDeleteNumber.Margin = new Padding(4, 5, 4, 5);
            this.chkDeleteNumber.Name = "chkDeleteNumber";
            this.chkDeleteNumber.Size = new Size(104, 28);
            this.chkDeleteNumber.TabIndex = 2;
            this.chkDeleteNumber.Text = "所有数字";
            this.chkDeleteNumber.UseVisualStyleBackColor = true;
            this.chkDeleteNumber.CheckedChanged += new EventHandler(this.DoRenameAllFiles);
            // 
            // chkDeleteMark
            // 
            this.chkDeleteMark.AutoSize = true;
            this.chkDeleteMark.Location = new Point(58, 86);
            this.chkDeleteMark.Margin = new Padding(4, 5, 4, 5);
            this.chkDeleteMark.Name = "chkDeleteMark";
            this.chkDeleteMark.Size = new Size(104, 28);
            this.chkDeleteMark.TabIndex = 2;
            this.chkDeleteMark.Text = "所有符号";
            this.chkDeleteMark.UseVisualStyleBackColor = true;
            this.chkDeleteMark.CheckedChanged += new EventHandler(this.DoRenameAllFiles);
            // 
            // chkDeleteChinese
            // 
            this.chkDeleteChinese.AutoSize = true;
            this.chkDeleteChinese.Location = new Point(308, 86);
            this.chkDeleteChinese.Margin = new Padding(4, 5, 4, 5);
            this.chkDeleteChinese.Name = "chkDeleteChinese";
            this.chkDeleteChinese.Size = new Size(140, 28);
            this.chkDeleteChinese.TabIndex = 2;
            this.chkDeleteChinese.Text = "所有中文字符";
            this.chkDeleteChinese.UseVisualStyleBackColor = true;
            this.chkDeleteChinese.CheckedChanged += new EventHandler(this.DoRenameAllFiles);
            // 
            // chkDeleteString
            // 
            this.chkDeleteString.AutoSize = true;
            this.chkDeleteString.Location = new Point(58, 150);
            this.chkDeleteString.Margin = new Padding(4, 5, 4, 5);
            this.chkDeleteString.Name = "chkDeleteString";
            this.chkDeleteString.Size = new Size(140, 28);
            this.chkDeleteString.TabIndex = 2;
            this.chkDeleteString.Text = "移除指定字符";
            this.chkDeleteString.UseVisualStyleBackColor = true;
            this.chkDeleteString.CheckedChanged += new EventHandler(this.chkDeleteString_CheckedChanged);
            // 
            // txtDeleteString
            // 
            this.txtDeleteString.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.txtDeleteString.Enabled = false;
            this.txtDeleteString.Location = new Point(230, 147);
            this.txtDeleteString.Margin = new Padding(4, 5, 4, 5);
            this.txtDeleteString.Name = "txtDeleteString";
            this.txtDeleteString.Size = new Size(345, 31);
            this.txtDeleteString.TabIndex = 3;
            this.txtDeleteString.TextChanged += new EventHandler(this.DoRenameAllFiles);
            // 
            // chkDeleteExtension
            // 
            this.chkDeleteExtension.AutoSize = true;
            this.chkDeleteExtension.Location = new Point(58, 118);
            this.chkDeleteExtension.Margin = new Padding(4, 5, 4, 5);
            this.chkDeleteExtension.Name = "chkDeleteExtension";
            this.chkDeleteExtension.Size = new Size(68, 28);
            this.chkDeleteExtension.TabIndex = 2;
            this.chkDeleteExtension.Text = "后缀";
            this.chkDeleteExtension.UseVisualStyleBackColor = true;
            this.chkDeleteExtension.CheckedChanged += new EventHandler(this.DoRenameAllFiles);
            // 
            // DeleteStringRule
            // 
            AutoScaleDimensions = new SizeF(11F, 24F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(this.txtDeleteString);
            Controls.Add(this.chkDeleteNumber);
            Controls.Add(this.chkDeleteExtension);
            Controls.Add(this.chkDeleteChinese);
            Controls.Add(this.chkDeleteString);
            Controls.Add(this.chkDeleteMark);
            Controls.Add(this.chkDeleteLetter);
            Controls.Add(this.ruleHeadBar1);
            Font = new Font("微软雅黑", 10.8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            Margin = new Padding(4, 5, 4, 5);
            Name = "DeleteStringRule";
            Size = new Size(602, 190);
            ResumeLayout(false);
            PerformLayout();

        }

        #endregion
    }

}
