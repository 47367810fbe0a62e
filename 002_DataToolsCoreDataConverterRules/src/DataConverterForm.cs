/*
 * Data-conversion window. A context menu offers one entry per rule type, and each click adds a
 * rule panel to panelRules. Any change to the input text, the rule set, the rule order or a rule's
 * settings reruns the whole chain. The input text passes through each rule from the top (No. 1) to
 * the bottom, and the final string goes into the read-only output box. Rule panels dock to the
 * top, so the control at the highest index in panelRules.Controls sits at the top and runs first.
 */
using DataToolsCore.DataConverter.Rules;

namespace DataToolsCore.DataConverter
{
    /// <summary>
    /// 数据转换工具：输入数据按规则从上到下依次转换
    /// </summary>
    public partial class DataConverterForm : Form
    {
        public DataConverterForm()
        {
            InitializeComponent();
            // The order of these calls is only the order of entries in the add-rule menu; it does
            // not affect execution order.
            this.InitRuleMenu<SubStringRule>("截取字符");
            this.InitRuleMenu<FinanceMoneyRule>("金额转财务大写");
            this.InitRuleMenu<DeleteStringRule>("删除字符");
            this.InitRuleMenu<NumberTypeConvertRule>("数值符号变换");
            this.InitRuleMenu<PickStringRule>("提取字符");
            this.InitRuleMenu<EditSpaceRule>("空白字符操作");
            this.InitRuleMenu<DetectInfoRule>("提取特定信息");
            this.InitRuleMenu<TableConvertRule>("表格变换");
            this.InitRuleMenu<RowFilterRule>("行过滤");
            this.InitRuleMenu<InsertStringRule>("插入字符");
            this.InitRuleMenu<ReplaceStringRule>("替换字符");
            this.InitRuleMenu<NumberConvertRule>("数值精度变换");
            this.InitRuleMenu<ReverseRule>("字符串反转");
        }

        /// <summary>
        /// 增加规则菜单：新规则放在最下面，最后执行
        /// </summary>
        private void InitRuleMenu<T>(string ruleName) where T : ConvertRuleBase, new()
        {
            // Each call adds one menu item whose handler closes over T, so every click creates a
            // fresh rule instance of that type.
            var tsmi = new ToolStripMenuItem(ruleName);
            this.cmsRules.Items.Add(tsmi);
            tsmi.Click += (sender, e) =>
            {
                T ruleCtl = new T() { Dock = DockStyle.Top };
                // Delete removes the panel, renumbers the remaining rules and reconverts, so the
                // output no longer includes the removed rule.
                ruleCtl.DeleteRule = () =>
                {
                    this.panelRules.Controls.Remove(ruleCtl);
                    resetRuleNo();
                    ConvertAllDatas();
                };
                // Moving down lowers the child index by one, which puts the panel one slot lower.
                // At index 0 it is already the bottom rule and nothing happens. With three rules,
                // the one at index 1 (No. 2) goes to index 0 and becomes No. 3.
                ruleCtl.MoveDown = () =>
                {
                    int index = this.panelRules.Controls.IndexOf(ruleCtl);
                    if (index > 0)
                    {
                        this.panelRules.Controls.SetChildIndex(ruleCtl, index - 1);
                        resetRuleNo();
                        ConvertAllDatas();
                    }
                };
                // Moving up raises the index by one; the topmost rule, at Count - 1, stays put.
                ruleCtl.MoveUp = () =>
                {
                    int index = this.panelRules.Controls.IndexOf(ruleCtl);
                    if (index < this.panelRules.Controls.Count - 1)
                    {
                        this.panelRules.Controls.SetChildIndex(ruleCtl, index + 1);
                        resetRuleNo();
                        ConvertAllDatas();
                    }
                };
                // The form's own conversion method is handed to the rule, so a change in that
                // rule's settings reruns every rule, not just itself.
                ruleCtl.ConvertAllDatas = ConvertAllDatas;
                this.panelRules.Controls.Add(ruleCtl);
                // Under Top docking, index 0 is the bottommost slot.
                this.panelRules.Controls.SetChildIndex(ruleCtl, 0);
                resetRuleNo();
                ConvertAllDatas();
            };

            // 最上面的规则为 1 号
            void resetRuleNo()
            {
                // Rules are numbered from the top: RuleNo = Count - index. With four rules, index
                // 3 is No. 1 and index 0 is No. 4. The cast assumes every child of panelRules is a
                // ConvertRuleBase.
                foreach (ConvertRuleBase ruleBase in this.panelRules.Controls)
                {
                    ruleBase.RuleNo = this.panelRules.Controls.Count - this.panelRules.Controls.IndexOf(ruleBase);
                }
            }
        }

        /// <summary>
        /// 输入数据依次经过全部规则，显示为输出数据
        /// </summary>
        private void ConvertAllDatas()
        {
            // Walks from the highest index (No. 1) down to 0, feeding each rule's output into the
            // next; with no rules the output equals the input. The whole text goes in as one
            // string with dataIndex 0, so any per-line handling is up to each rule.
            string data = this.txtInput.Text;
            for (int i = this.panelRules.Controls.Count - 1; i >= 0; i--)
            {
                data = ((ConvertRuleBase)this.panelRules.Controls[i]).ConvertData(0, data);
            }
            this.txtOutput.Text = data;
        }

        private void btnAddRule_Click(object sender, EventArgs e)
        {
            // Drops the rule menu just below the button's left edge, 2 pixels under it.
            this.cmsRules.Show(this.btnAddRule, new Point(0, this.btnAddRule.Height + 2), ToolStripDropDownDirection.BelowRight);
        }

        private void txtInput_TextChanged(object sender, EventArgs e)
        {
            // Every edit of the input reruns all rules.
            ConvertAllDatas();
        }
    }
}
