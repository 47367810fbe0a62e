/*
 * Rewrites each numeric line of a value according to the mode chosen in cboCaseType. Four modes
 * round to nudScale decimals in different ways and can keep or drop thousands separators. The
 * fifth mode passes the value to EcanRMB.CmycurD for the amount-in-words form its label names.
 * Lines that fail to parse are kept, and the lines are rejoined with the separator that GetLines
 * reported. The mode handler shows or hides the scale controls, and any setting change reruns the
 * conversion over all data.
 */
using Fenratra.Core.Utils;
using DranoNiaCommon.Utils;
using System;
using System.Linq;
using System.Windows.Forms;

namespace DataToolsCore.DataConverter.Rules
{
    /// <summary>
    /// 数值转换规则
    /// </summary>
    public partial class NumberConvertRule : ConvertRuleBase
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public NumberConvertRule()
        {
            InitializeComponent();

            this.RuleHeadBar = ruleHeadBar1;
            // Index 0 is 四舍五入 in the designer's item list, so ConvertData always starts with a
            // mode selected.
            cboCaseType.SelectedIndex = 0;
        }

        /// <summary>
        /// 获取转换后的数据
        /// </summary>
        /// <param name="dataIndex">数据索引</param>
        /// <param name="originalData">原始数据</param>
        /// <returns>转换后的数据</returns>
        public override string ConvertData(int dataIndex, string originalData)
        {
            // The N format pads and rounds to scaleLen decimals and inserts group separators.
            // Under comma grouping, 1234.5 with scaleLen 2 gives 1,234.50, or 1234.50 once the
            // commas are stripped when split is false.
            var getNumberString = new Func<double, int, bool, string>((value, scaleLen, split) =>
            {
                var str = string.Format("{0:N" + scaleLen.ToString() + "}", value);
                if (!split)
                {
                    str = str.Replace(",", "");
                }

                return str;
            });

            var type = cboCaseType.SelectedItem as string;
            var tmpArr = StcStringUtils.GetLines(originalData);
            // Every line is trimmed first, so a line that fails double.TryParse comes back trimmed
            // but otherwise unchanged.
            var datas = tmpArr.lines.Select(x => x.Trim()).ToArray();


            for (int i = 0; i < datas.Length; i++)
            {
                if (double.TryParse(datas[i], out double value))
                {
                    var scaleLen = Convert.ToInt32(nudScale.Value);
                    // This mode does no rounding of its own; the N format in getNumberString
                    // rounds the value to scaleLen places.
                    if (type == "四舍五入")
                    {
                        datas[i] = getNumberString(value, scaleLen, chkSplit.Checked);
                    }
                    else if (type == "四舍六入五成双")
                    {
                        // Math.Round rounds half to even by default, so at 0 decimals 2.5 gives 2
                        // and 3.5 gives 4, before the format pads the decimals.
                        value = Math.Round(value, scaleLen);
                        datas[i] = getNumberString(value, scaleLen, chkSplit.Checked);
                    }
                    else if (type == "无条件舍去")
                    {
                        // Multiplying by 10^scaleLen moves the cut point onto a whole number. The
                        // decimal casts throw OverflowException when the value, or the value times
                        // pow, goes beyond decimal's range.
                        var pow = Math.Pow(10, scaleLen);
                        // Floor moves toward negative infinity: 1.239 at 2 decimals gives 1.23,
                        // but -1.231 gives -1.24. Decimal arithmetic keeps 0.29 from becoming 0.28.
                        value = (double)(Math.Floor((decimal)value * (decimal)pow) / (decimal)pow);
                        datas[i] = getNumberString(value, scaleLen, chkSplit.Checked);
                    }
                    else if (type == "无条件进位")
                    {
                        var pow = Math.Pow(10, scaleLen);
                        // Ceiling moves toward positive infinity. For example, 1.231 at 2 decimals
                        // becomes 123.1, then 124, then 1.24, while -1.239 gives -1.23.
                        value = (double)(Math.Ceiling((decimal)value * (decimal)pow) / (decimal)pow);
                        datas[i] = getNumberString(value, scaleLen, chkSplit.Checked);
                    }
                    else if (type == "变换为金额大写")
                    {
                        // The scale and separator settings are ignored in this branch, which is
                        // why the mode handler hides those controls for this choice.
                        datas[i] = EcanRMB.CmycurD(Convert.ToDecimal(value));
                    }
                }
            }

            return string.Join(tmpArr.lineChar, datas);
        }

        /// <summary>
        /// 执行全部转换
        /// </summary>
        /// <param name="sender">事件来源</param>
        /// <param name="e">事件参数</param>
        private void DoConvertAllDatas(object sender, EventArgs e)
        {
            DoConvertAllDatas();
        }

        /// <summary>
        /// 当选项改变时的处理函数。
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void cboCaseType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The scale and separator controls are hidden only when they would have no effect. The
            // handler then reconverts because the mode changed; nudScale and chkSplit reconvert
            // through their own handlers.
            if (cboCaseType.SelectedItem as string == "变换为金额大写")
            {
                chkSplit.Visible = false;
                nudScale.Visible = false;
                lblScale.Visible = false;
            }
            else
            {
                chkSplit.Visible = true;
                nudScale.Visible = true;
                lblScale.Visible = true;
            }
            DoConvertAllDatas();
        }
    }
}
