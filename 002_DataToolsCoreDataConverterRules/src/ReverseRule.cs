/*
 * Reverses each input string character by character while the checkbox is ticked, and passes it
 * through unchanged otherwise.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace DataToolsCore.DataConverter.Rules
{
    /// <summary>
    /// 字符串反转规则
    /// </summary>
    public partial class ReverseRule : ConvertRuleBase
    {
        public ReverseRule()
        {
            InitializeComponent();
            this.RuleHeadBar = ruleHeadBar1;
        }

        public override string ConvertData(int dataIndex, string originalData)
        {
            if (this.chkReverse.Checked)
            {
                // Enumerable.Reverse yields the chars last to first, and joining them with an
                // empty separator rebuilds the string, so "abc" becomes "cba".
                return string.Join("", originalData.Reverse());
            }
            return originalData;
        }

        private void DoConvertAllDatas(object sender, EventArgs e)
        {
            DoConvertAllDatas();
        }
    }
}
