/*
 * Header strip for a rule that shows its number and name and exposes the move-up, move-down and
 * delete buttons as Action properties for the owner to assign. Each button click invokes its
 * matching Action, and a click does nothing while that Action is null.
 */
using System;
using System.Windows.Forms;

namespace DataToolsCore.DataConverter.Rules
{
    /// <summary>
    /// 規則標題欄（序號，規則名稱，上移、下移、刪除按鈕）
    /// </summary>
    public partial class RuleHeadBar : UserControl
    {
        public RuleHeadBar()
        {
            InitializeComponent();
        }

        public string RuleName
        {
            get { return lblRuleName.Text; }
            set { lblRuleName.Text = value; }
        }

        public int RuleNo
        {
            get
            {
                // Label text that is not an integer reads back as 0; the designer starts the label
                // at "9".
                if (int.TryParse(lblNo.Text, out int ruleNo))
                {
                    return ruleNo;
                }
                return 0;
            }
            set
            {
                lblNo.Text = value.ToString();
            }
        }

        public Action DeleteRule { get; set; }

        public Action MoveUp { get; set; }

        public Action MoveDown { get; set; }


        private void btnMoveUp_Click(object sender, EventArgs e)
        {
            MoveUp?.Invoke();
        }

        private void btnMoveDown_Click(object sender, EventArgs e)
        {
            MoveDown?.Invoke();
        }

        private void btnDeleteRule_Click(object sender, EventArgs e)
        {
            DeleteRule?.Invoke();
        }
    }
}
