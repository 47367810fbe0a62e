/*
 * Replaces every occurrence of the find text in the name without extension, strips invalid
 * characters from the result and puts the extension back.
 */
namespace BatchFileRenameCore.ComRenameRules
{
    /// <summary>
    /// 替换字符（名称部分，扩展名不变）
    /// </summary>
    public class ReplaceStringRule : RenameRuleBase
    {
        private RuleHeadBar ruleHeadBar1;
        private FlowLayoutPanel panel1;
        private TextBox txtReplaceFrom;
        private TextBox txtReplaceTo;

        public ReplaceStringRule()
        {
            InitializeComponent();
            this.RuleHeadBar = ruleHeadBar1;
        }

        public override string RenameFile(int fileIdx, string fileName)
        {
            // string.Replace throws on an empty search text, so the name is returned as it is.
            if (string.IsNullOrEmpty(txtReplaceFrom.Text))
            {
                return fileName;
            }

            // Ordinal and case-sensitive: "a_b_c.txt" with "_" replaced by "-" gives "a-b-c", then
            // ".txt" is added.
            var name = Path.GetFileNameWithoutExtension(fileName).Replace(txtReplaceFrom.Text, txtReplaceTo.Text);
            return RemoveInvalidFileNameChars(name) + Path.GetExtension(fileName);
        }

        private void DoRenameAllFiles(object sender, EventArgs e)
        {
            DoRenameAllFiles();
        }

        private void InitializeComponent()
        {
            this.ruleHeadBar1 = new RuleHeadBar();
            this.panel1 = new FlowLayoutPanel();
            this.txtReplaceFrom = new TextBox();
            this.txtReplaceTo = new TextBox();
            this.SuspendLayout();
            this.ruleHeadBar1.BackColor = Color.LightGray;
            this.ruleHeadBar1.Dock = DockStyle.Top;
            this.ruleHeadBar1.Height = 45;
            this.ruleHeadBar1.RuleName = "替换字符";
            this.panel1.Dock = DockStyle.Fill;
            this.txtReplaceFrom.Width = 180;
            this.txtReplaceTo.Width = 180;
            this.panel1.Controls.AddRange(new Control[]
            {
                new System.Windows.Forms.Label { Text = "查找", AutoSize = true }, this.txtReplaceFrom,
                new System.Windows.Forms.Label { Text = "替换为", AutoSize = true }, this.txtReplaceTo,
            });
            this.txtReplaceFrom.TextChanged += new EventHandler(this.DoRenameAllFiles);
            this.txtReplaceTo.TextChanged += new EventHandler(this.DoRenameAllFiles);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.ruleHeadBar1);
            this.Font = new Font("微软雅黑", 10.8F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.Size = new Size(547, 95);
            this.ResumeLayout(false);
        }
    }
}
