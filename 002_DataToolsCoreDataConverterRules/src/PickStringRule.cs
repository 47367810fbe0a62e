/*
 * Filters each input string down to the character classes the user ticks, and keeps every other
 * character only if the custom character box admits it. The designer wires each checkbox and the
 * text box to DoConvertAllDatas, so any change in the selection runs the inherited parameterless
 * DoConvertAllDatas.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using AntdUI;

namespace DataToolsCore.DataConverter.Rules
{
    /// <summary>
    /// 提取字符串规则
    /// </summary>
    public partial class PickStringRule : ConvertRuleBase
    {
        /// <summary>
        /// These sets are tested by membership only, so a symbol missing from MARK, such as '?',
        /// can be kept only through the custom set.
        /// </summary>
        private const string NUMBER = "0123456789";
        private const string LETTER = "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ";
        private const string MARK = "~`!@#$%^&*()-_+=;:'\",.";
        public PickStringRule()
        {
            InitializeComponent();
            this.RuleHeadBar = ruleHeadBar1;
        }

        public override string ConvertData(int dataIndex, string originalData)
        {
            var sb = new StringBuilder();
            var chars = txtPickString.Text;
            foreach (var c in originalData)
            {
                // Branches are tried in order, so a digit whose box is unticked still falls
                // through to the custom set: with only "1" entered there, "a1b" yields "1".
                if (NUMBER.Any(x => x == c) && this.chkPickNumber.Checked)
                {
                    sb.Append(c);
                }
                else if (MARK.Any(x => x == c) && this.chkPickMark.Checked)
                {
                    sb.Append(c);
                }
                else if (LETTER.Any(x => x == c) && this.chkPickLetter.Checked)
                {
                    sb.Append(c);
                }
                else if (c > 127 && this.chkPickChinese.Checked)
                {
                    sb.Append(c);
                }
                else if (this.chkPickString.Checked && chars.Any(x => x == c))
                {
                    sb.Append(c);
                }
                else if (c == '\r' || c == '\n')
                {
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }

        private void chkPickString_CheckedChanged(object sender, EventArgs e)
        {
            this.txtPickString.Enabled = chkPickString.Checked;
            DoConvertAllDatas();
        }

        private void DoConvertAllDatas(object sender, EventArgs e)
        {
            DoConvertAllDatas();
        }
    }
}
