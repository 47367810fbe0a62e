/*
 * Applies find-and-replace pairs to each file name, then strips invalid file name characters. The
 * pairs come from a multiline text box, one pair per line. Any edit to that text box re-runs the
 * base class's renaming of all files.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace BatchFileRenameCore.ComRenameRules
{
    public partial class ReplaceStringRule2 : RenameRuleBase
    {
        public ReplaceStringRule2()
        {
            InitializeComponent();

            this.RuleHeadBar = ruleHeadBar1;

            labelTips.Text = "左边字符替换为右边字符，逗号，分号或Tab分隔。" + Environment.NewLine;
            labelTips.Text += "示例：原字符,新字符";
        }

        //修改文件名
        public override string RenameFile(int fileIdx, string fileName)
        {
            if (string.IsNullOrEmpty(txtReplace.Text))
            {
                return fileName;
            }

            // Blank lines are skipped, and the pairs run in order, so later pairs see earlier
            // results: "a,b" followed by "b,c" turns "a" into "c".
            IEnumerable<string> lines = txtReplace.Lines.Where(x => !string.IsNullOrWhiteSpace(x));
            foreach (var line in lines)
            {
                // Only the first two parts are used, and further parts are ignored. A line with no
                // separator removes its text from the name, because the new text is then empty.
                var strs = line.Split(new[] { ',', ';', '\t', '/' });
                string oldText = strs[0].Trim();
                string newText = strs.Length > 1 ? strs[1].Trim() : string.Empty;

                if (string.IsNullOrEmpty(oldText))
                {
                    continue;
                }

                // The replacement works on the whole string passed in, so an extension in it can
                // also change.
                fileName = fileName.Replace(oldText, newText);
            }

            fileName = RemoveInvalidFileNameChars(fileName);

            return fileName;
        }

        private void DoRenameAllFiles(object sender, EventArgs e)
        {
            DoRenameAllFiles();
        }
    }
}
