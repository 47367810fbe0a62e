/*
 * Applies one of six substring cuts to each value, chosen by the checked radio button; the numeric
 * boxes give 1-based positions and counts, and the text boxes give a marker string. ConvertData
 * reads the controls on every call, so results follow the current settings. Every control event
 * the designer wires goes to the private handler, which has the base class reconvert all data.
 */
using Fenratra.Core.Utils;
using System;
using System.Windows.Forms;

namespace DataToolsCore.DataConverter.Rules
{
    public partial class SubStringRule : ConvertRuleBase
    {
        public SubStringRule()
        {
            InitializeComponent();
            // Must follow InitializeComponent, which is where ruleHeadBar1 is created.
            RuleHeadBar = this.ruleHeadBar1;
        }

        public override string ConvertData(int dataIndex, string originalData)
        {
            string strOriginalData = originalData;

            if (rdoCutLeft.Checked) // 截取左侧
            {
                return StringUtils.Left(originalData, Convert.ToInt32(nudLeftCount.Value));
            }

            if (rdoCutRight.Checked) // 截取右侧
            {
                return StringUtils.Right(originalData, Convert.ToInt32(nudRightCount.Value));
            }

            if (rdoCutFromLeft.Checked) // 从左侧第N个字符起截取 N个字符
            {
                // Converts the 1-based position to a 0-based index; for "abcdef" with start 3 and
                // count 2, this gives "cdef" and then "cd".
                int intLeftStartIndex = Convert.ToInt32(nudLeftStartIndex.Value) - 1;
                int intLeftStartCharCount = Convert.ToInt32(nudLeftStartCharCount.Value);

                if (intLeftStartIndex < strOriginalData.Length)
                    strOriginalData = strOriginalData.Substring(intLeftStartIndex);
                else
                    strOriginalData = string.Empty;

                // A count beyond the remaining length returns all of it rather than throwing.
                if (intLeftStartCharCount > strOriginalData.Length)
                    return strOriginalData;
                else
                    return strOriginalData.Substring(0, intLeftStartCharCount);
            }

            if (rdoCutFromRight.Checked) // 从右侧第N个字符起截取 N个字符
            {
                int intRightStartIndex = Convert.ToInt32(nudRightStartIndex.Value) - 1;
                int intRightStartCharCount = Convert.ToInt32(nudRightStartCharCount.Value);

                // Drops the last start-1 characters, then keeps the last count; for "abcdef" with
                // start 2 and count 3, this gives "abcde" and then "cde".
                if (intRightStartIndex < strOriginalData.Length)
                    strOriginalData = strOriginalData.Substring(0, strOriginalData.Length - intRightStartIndex);
                else
                    strOriginalData = string.Empty;

                if (intRightStartCharCount > strOriginalData.Length)
                    return strOriginalData;
                else
                    return strOriginalData.Substring(strOriginalData.Length - intRightStartCharCount);
            }

            if (rdoSubStringAfter.Checked) // 获取该字符及之后的字符
            {
                string subString = txtSubStrAfter.Text;
                if (strOriginalData.Contains(subString))
                {
                    // Keeps the first match onward, marker included; an empty marker matches at 0
                    // and keeps the whole value, and no match returns the value unchanged.
                    strOriginalData = strOriginalData.Substring(strOriginalData.IndexOf(subString));
                }
                return strOriginalData;
            }

            if (rdoSubStringBefore.Checked) // 获取该字符及之前的字符
            {
                string subString = txtSubStrBefore.Text;
                if (strOriginalData.Contains(subString))
                {
                    // Adds the marker length so the marker stays; "a-b-c" with "-" gives "a-".
                    strOriginalData = strOriginalData.Substring(0, strOriginalData.IndexOf(subString) + subString.Length);
                }
                return strOriginalData;
            }


            return originalData;
        }

        private void DoConvertAllDatas(object sender, EventArgs e)
        {
            RadioButton rdoButton = sender as RadioButton;
            // CheckedChanged fires on both the cleared and the newly checked button, so only the
            // checked one reruns; non-radio senders always rerun.
            if (rdoButton == null || rdoButton.Checked)
            {
                DoConvertAllDatas();
            }
        }
    }
}
