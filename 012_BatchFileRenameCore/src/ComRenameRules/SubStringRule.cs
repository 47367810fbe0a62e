/*
 * Keeps only the characters at chosen 1-based positions of each name's part before the extension,
 * then re-attaches the extension. Positions can optionally be counted from the right. Changing the
 * range text or the checkbox re-runs the renaming of all files.
 */
using AntdUI;
using DranoNiaCommon.Utils;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace BatchFileRenameCore.ComRenameRules
{
    public partial class SubStringRule : RenameRuleBase
    {
        public SubStringRule()
        {
            InitializeComponent();

            this.RuleHeadBar = ruleHeadBar1;
        }

        //修改文件名
        public override string RenameFile(int fileIdx, string fileName)
        {
            // Positions come from PageUtils.GetPageRange applied to the input text. An empty
            // result leaves the name as it is.
            List<int> pageRange = PageUtils.GetPageRange(txtSubStringRange.Text);
            if (!pageRange.Any())
            {
                return fileName;
            }

            string extension = Path.GetExtension(fileName);
            string oldName = Path.GetFileNameWithoutExtension(fileName);
            if (chkRightToLeft.Checked)
            {
                // Reversing before and after picking makes position 1 the last character. For
                // "abcdef" with positions 1, 2, 3, this picks "fed", which reverses back to "def".
                oldName = new string(oldName.Reverse().ToArray());
            }

            // Positions below 1 or past the name's length are skipped, so positions 1 to 5 on
            // "abc" keep "abc".
            string newName = RemoveInvalidFileNameChars(new string(pageRange.Where(x => x > 0 && x <= oldName.Length)
                .Select(x => oldName[x - 1]).ToArray()));

            if (chkRightToLeft.Checked)
            {
                newName = new string(newName.Reverse().ToArray());
            }
            return newName + extension;
        }

        private void DoRenameAllFiles(object sender, EventArgs e)
        {
            DoRenameAllFiles();
        }
    }
}
