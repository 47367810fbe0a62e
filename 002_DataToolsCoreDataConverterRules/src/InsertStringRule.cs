/*
 * Builds the "insert text" rule panel. ConvertData copies the state of every control into one
 * option object and lets StcStringUtils.InsertString place the text. A change to any input control
 * reconverts all data through DoConvertAllDatas. Choosing a position in cbInsertPosition also
 * resizes the panel, so the custom-position controls show only when they are needed.
 */
using DranoNiaCommon.Utils;
using System;
using System.Windows.Forms;

namespace DataToolsCore.DataConverter.Rules
{
    /// <summary>
    /// 插入字符规则
    /// </summary>
    public partial class InsertStringRule : ConvertRuleBase
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public InsertStringRule()
        {
            InitializeComponent();
            this.RuleHeadBar = ruleHeadBar1;
            // The list comes from FileNamePosition.All, and the next line's "末尾" is selected only
            // if that list holds an equal string.
            cbInsertPosition.DataSource = FileNamePosition.All;
            cbInsertPosition.SelectedItem = "末尾";
        }

        /// <summary>
        /// 获取转换后的数据
        /// </summary>
        /// <param name="dataIndex">数据索引</param>
        /// <param name="originalData">原始数据</param>
        /// <returns>转换后的数据</returns>
        public override string ConvertData(int dataIndex, string originalData)
        {
            // All control values are packed in, whichever radio is checked, and InsertString
            // decides which fields count. dataIndex plays no part. The designer gives nudIndex no
            // range of its own, so it keeps the control's default of 0 to 100.
            var option = new StcStringUtils.InsertStringOption()
            {
                OriginalString = originalData,
                InsertString = txtInsertString.Text,
                InsertPositionCtgr = (string)cbInsertPosition.SelectedItem,

                InsertByIndex = rdoPositionByIndex.Checked,
                InsertIndex = (int)nudIndex.Value,
                RightToLeft = chkFromRightToLeft.Checked,

                InsertByAfterString = rdoAfterString.Checked,
                AfterString = txtAfterString.Text,

                InsertByBeforeString = rdoBeforeString.Checked,
                BeforeString = txtBeforeString.Text
            };

            return StcStringUtils.InsertString(option);
        }

        private void cbInsertPosition_SelectedValueChanged(object sender, EventArgs e)
        {
            if (cbInsertPosition.SelectedItem as string == "自定义")
            {
                // At design sizes this is 221 + 28 + 10 = 259 pixels, which shows the three radio
                // rows and both text boxes beneath the combo.
                this.Height = rdoBeforeString.Location.Y + rdoBeforeString.Height + 10;
            }
            else
            {
                // At design sizes this is 97 + 32 + 10 = 139 pixels, just above the index row at
                // 141, which hides every custom-position control.
                this.Height = cbInsertPosition.Location.Y + cbInsertPosition.Height + 10;
            }
        }

        /// <summary>
        /// Every input control's change event is wired here, so each edit reruns the conversion
        /// over all data.
        /// </summary>
        private void DoConvertAllDatas(object sender, EventArgs e)
        {
            DoConvertAllDatas();
        }
    }
}
