/*
 * A header strip shown at the top of each rule control. It displays the rule's number and name,
 * and forwards clicks on its up, down and delete buttons to callbacks that the owning code
 * assigns.
 */
using System;
using System.Windows.Forms;

namespace BatchFileRenameCore.ComRenameRules
{
    public partial class RuleHeadBar : UserControl
    {
        public RuleHeadBar()
        {
            InitializeComponent();
        }

        public string RuleName { get => lblRuleName.Text; set => lblRuleName.Text = value; }

        /// <summary>
        /// The number is stored only as label text. Text that does not parse as an integer reads
        /// back as 0.
        /// </summary>
        public int RuleNo
        {
            get
            {
                if (int.TryParse(lblNo.Text, out int result))
                {
                    return result;
                }
                else
                {
                    return 0;
                }
            }
            set => lblNo.Text = value.ToString();
        }

        public Action DeleteRule { get; set; }

        public Action MoveUp { get; set; }

        public Action MoveDown { get; set; }

        /// <summary>
        /// Each button handler does nothing while its callback is null, which is how the designer
        /// leaves them.
        /// </summary>
        private void btnMoveUp_Click(object sender, EventArgs e)
        {
            if (MoveUp != null)
                MoveUp();
        }

        private void btnMoveDown_Click(object sender, EventArgs e)
        {
            if (MoveDown != null)
                MoveDown();
        }

        private void btnDeleteRule_Click(object sender, EventArgs e)
        {
            if (DeleteRule != null)
                DeleteRule();
        }
    }
}
