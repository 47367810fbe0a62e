/*
 * Base for each data-conversion rule panel. It forwards the rule number and the delete, move-up
 * and move-down callbacks to its header bar, and declares the per-rule conversion. It also lets a
 * subclass ask the host to rerun every rule. The host form assigns the callbacks and
 * ConvertAllDatas after constructing the rule and before adding it to the panel.
 */
using System;
using System.Windows.Forms;

namespace DataToolsCore.DataConverter.Rules
{
    /// <summary>
    /// 数据转换规则的基类（规则标题栏、序号、上移、下移、删除，规则变化时重新转换全部数据）
    /// </summary>
    public abstract class ConvertRuleBase : UserControl
    {
        /// <summary>
        /// 规则标题栏
        /// </summary>
        public RuleHeadBar RuleHeadBar { get; set; }

        /// <summary>
        /// 重新转换全部数据（由宿主窗体设置）
        /// </summary>
        public Action? ConvertAllDatas { get; set; }

        /// <summary>
        /// RuleNo and the three actions keep no state of their own and read and write RuleHeadBar.
        /// RuleHeadBar must therefore be non-null before any of them is touched, or a
        /// NullReferenceException follows.
        /// </summary>
        public int RuleNo
        {
            get => RuleHeadBar.RuleNo;
            set => RuleHeadBar.RuleNo = value;
        }

        public Action DeleteRule
        {
            get => RuleHeadBar.DeleteRule;
            set => RuleHeadBar.DeleteRule = value;
        }

        public Action MoveUp
        {
            get => RuleHeadBar.MoveUp;
            set => RuleHeadBar.MoveUp = value;
        }

        public Action MoveDown
        {
            get => RuleHeadBar.MoveDown;
            set => RuleHeadBar.MoveDown = value;
        }

        /// <summary>
        /// 转换一条数据
        /// </summary>
        public abstract string ConvertData(int dataIndex, string originalData);

        /// <summary>
        /// 规则设置变化时重新转换全部数据；还没有宿主时什么也不做
        /// </summary>
        protected void DoConvertAllDatas()
        {
            ConvertAllDatas?.Invoke();
        }
    }
}
