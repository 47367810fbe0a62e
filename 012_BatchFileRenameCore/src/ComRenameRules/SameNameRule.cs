/*
 * Gives every file the same name, taken from one input box, and can keep each file's own
 * extension. Changing the text or the checkbox re-runs the renaming of all files.
 */
using AntdUI;
using System;
using System.IO;
using System.Windows.Forms;

namespace BatchFileRenameCore.ComRenameRules
{
    public partial class SameNameRule : RenameRuleBase
    {
        public SameNameRule()
        {
            InitializeComponent();

            this.RuleHeadBar = ruleHeadBar1;
        }

        //修改文件名
        public override string RenameFile(int fileIdx, string fileName)
        {
            if (string.IsNullOrEmpty(txtNewName.Text))
            {
                return fileName;
            }

            // With the checkbox on (its designer default), "old.txt" renamed to "report" gives
            // "report.txt". With it off, the result is just "report".
            string extension = Path.GetExtension(fileName);
            if (!chkKeepExt.Checked)
            {
                extension = string.Empty;
            }

            return RemoveInvalidFileNameChars(txtNewName.Text) + extension;
        }

        private void DoRenameAllFiles(object sender, EventArgs e)
        {
            DoRenameAllFiles();
        }
    }
}
