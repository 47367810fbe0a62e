/*
 * Replaces every occurrence of the find text with the replacement text in each input string. It
 * works either literally or after turning typed \r, \n and \t escapes into control characters.
 */
using System;
using System.Windows.Forms;

namespace DataToolsCore.DataConverter.Rules
{
    /// <summary>
    /// 替换字符串规则
    /// </summary>
    public partial class ReplaceStringRule : ConvertRuleBase
    {
        public ReplaceStringRule()
        {
            InitializeComponent();
            this.RuleHeadBar = ruleHeadBar1;
        }

        public override string ConvertData(int dataIndex, string originalData)
        {
            // An empty find text returns the input unchanged, since string.Replace rejects an
            // empty search value.
            if (!string.IsNullOrEmpty(txtReplaceFrom.Text))
            {
                if (this.rdoNormal.Checked)
                {
                    return originalData.Replace(txtReplaceFrom.Text, txtReplaceTo.Text);
                }
                else
                {
                    // Both fields are unescaped the same way. For example, find typed as \r\n
                    // (four chars) with replacement "," turns "a" CR LF "b" into "a,b".
                    var replaceFrom = txtReplaceFrom.Text;
                    replaceFrom = replaceFrom.Replace("\\r", "\r");
                    replaceFrom = replaceFrom.Replace("\\n", "\n");
                    replaceFrom = replaceFrom.Replace("\\t", "\t");
                    var replaceTo = txtReplaceTo.Text;
                    replaceTo = replaceTo.Replace("\\r", "\r");
                    replaceTo = replaceTo.Replace("\\n", "\n");
                    replaceTo = replaceTo.Replace("\\t", "\t");
                    return originalData.Replace(replaceFrom, replaceTo);
                }
            }
            return originalData;
        }

        private void DoConvertAllDatas(object sender, EventArgs e)
        {
            DoConvertAllDatas();
        }
    }
}
