/*
 * Inserts a date into each file's name, before the extension. Each input control's change event
 * goes to DoRenameAllFiles, and picking the symbol position resizes the panel so the index and
 * string options show or hide.
 */
using DranoNiaCommon.Utils;

namespace BatchFileRenameCore.ComRenameRules
{
    /// <summary>
    /// 根据插入日期时间改名
    /// </summary>
    public partial class InsertDateTimeRule : RenameRuleBase
    {
        public InsertDateTimeRule()
        {
            InitializeComponent();

            cbInsertPosition.DataSource = FileNamePosition.All;

            RuleHeadBar = ruleHeadBar1;

            // 初始化时间，启用默认格式
            dtpInsertDate.Value = DateTime.Now;
            cbDateFormat.SelectedIndex = 0;
            // Selecting the item raises SelectedValueChanged, so the panel height is set here too.
            cbInsertPosition.SelectedItem = "末尾";
        }

        /// <summary>
        /// 重命名文件名
        /// </summary>
        /// <param name="fileIdx">文件索引</param>
        /// <param name="fileName">文件名</param>
        public override string RenameFile(int fileIdx, string fileName)
        {
            // Only the stem gets the date, so "a.txt" keeps ".txt".
            var ret = Path.GetFileNameWithoutExtension(fileName);
            var ext = Path.GetExtension(fileName);

            // In .NET "mm" means minutes and "MM" means month, so "yyyy-mm-dd" becomes
            // "yyyy-MM-dd".
            var format = (cbDateFormat.SelectedItem as string)!.Replace("mm", "MM");
            var strDate = dtpInsertDate.Value.ToString(format);

            ret = StcStringUtils.InsertString(new()
            {
                OriginalString = ret,
                InsertString = strDate,
                InsertPositionCtgr = cbInsertPosition.SelectedItem as string,
                InsertByIndex = rdoPositionByIndex.Checked,
                InsertIndex = (int)nudIndex.Value,
                RightToLeft = chkFromRightToLeft.Checked,
                InsertByAfterString = rdoAfterString.Checked,
                AfterString = txtAfterString.Text,
                InsertByBeforeString = rdoBeforeString.Checked,
                BeforeString = txtBeforeString.Text
            });

            return ret + ext;
        }

        private void cbInsertPosition_SelectedValueChanged(object sender, EventArgs e)
        {
            if (cbInsertPosition.SelectedItem as string == FileNamePosition.Symbol)
            {
                // 256 + 28 + 10 = 294 shows every option row.
                Height = rdoBeforeString.Location.Y + rdoBeforeString.Height + 10;
            }
            else
            {
                // 131 + 32 + 10 = 173 cuts the panel off just above the option rows, which start
                // at Y=173.
                Height = cbInsertPosition.Location.Y + Math.Max(32, cbInsertPosition.Height) + 10;
            }
        }

        private void DoRenameAllFiles(object sender, EventArgs e)
        {
            // Passes the event on to the base rename method.
            DoRenameAllFiles();
        }
    }
}
