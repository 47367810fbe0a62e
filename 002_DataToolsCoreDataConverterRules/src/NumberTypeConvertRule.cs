/*
 * Converts each line of a value into the number form chosen from NumberUtils.NumberTypes.
 * ConvertData trims every line, passes it to NumberUtils.ConvertNumber, and rejoins the results
 * with the separator that StcStringUtils.GetLines found. Changing the combo selection reruns the
 * conversion over all data.
 */
using Fenratra.Core.Utils;
using DranoNiaCommon.Utils;
using System.Linq;

namespace DataToolsCore.DataConverter.Rules
{
    /// <summary>
    /// 数值类型转换规则
    /// </summary>
    public partial class NumberTypeConvertRule : ConvertRuleBase
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public NumberTypeConvertRule()
        {
            InitializeComponent();

            this.RuleHeadBar = ruleHeadBar1;
            // The combo is bound to plain name strings with no ValueMember, so SelectedValue in
            // ConvertData is the chosen name itself.
            cboNumberType.DataSource = NumberUtils.NumberTypes.Select(x => x.Name).ToList();
            cboNumberType.SelectedIndex = 0;
        }

        /// <summary>
        /// 获取转换后的数据
        /// </summary>
        /// <param name="dataIndex">数据索引</param>
        /// <param name="originalData">原始数据</param>
        /// <returns>转换后的数据</returns>
        public override string ConvertData(int dataIndex, string originalData)
        {
            var numberType = cboNumberType.SelectedValue as string;
            var tmpArr = StcStringUtils.GetLines(originalData);
            var datas = tmpArr.lines.Select(x=>x.Trim()).ToArray();

            for (int i = 0; i < datas.Length; i++)
            {
                var data = datas[i];
                // Every line goes to ConvertNumber, blank or non-numeric ones included; unlike
                // NumberConvertRule, nothing is parsed here first.
                datas[i] = NumberUtils.ConvertNumber(numberType, data);
            }

            return string.Join(tmpArr.lineChar, datas);
        }

        /// <summary>
        /// 执行全部转换
        /// </summary>
        /// <param name="sender">事件来源</param>
        /// <param name="e">事件参数</param>
        private void DoConvertAllDatas(object sender, System.EventArgs e)
        {
            DoConvertAllDatas();
        }
    }
}
