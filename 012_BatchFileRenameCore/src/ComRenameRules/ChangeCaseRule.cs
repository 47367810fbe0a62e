/*
 * Rename rule that changes the letter case of the name, or of the whole file name when the
 * extension checkbox is set.
 */
namespace BatchFileRenameCore.ComRenameRules
{
    /// <summary>
    /// 修改大小写（名称部分，扩展名可一起修改）
    /// </summary>
    public class ChangeCaseRule : RenameRuleBase
    {
        private RuleHeadBar ruleHeadBar1;
        private FlowLayoutPanel panel1;
        private ComboBox cboCaseType;
        private CheckBox chkWithExt;

        public ChangeCaseRule()
        {
            InitializeComponent();
            this.RuleHeadBar = ruleHeadBar1;
        }

        public override string RenameFile(int fileIdx, string fileName)
        {
            // With the box checked the extension is cased too and ext is empty. With it unchecked,
            // ".gitignore" has an empty name and stays unchanged.
            var name = chkWithExt.Checked ? fileName : Path.GetFileNameWithoutExtension(fileName);
            var ext = chkWithExt.Checked ? string.Empty : Path.GetExtension(fileName);
            // Title case uppercases only the first character and lowercases the rest, so "hELLO
            // wORLD" gives "Hello world". With no selection the name is left as it is.
            name = (cboCaseType.SelectedItem as string) switch
            {
                "全部大写" => name.ToUpper(),
                "全部小写" => name.ToLower(),
                "首字母大写" => name.Length > 0 ? char.ToUpper(name[0]) + name.Substring(1).ToLower() : name,
                _ => name
            };
            return name + ext;
        }

        private void DoRenameAllFiles(object sender, EventArgs e)
        {
            DoRenameAllFiles();
        }

        private void InitializeComponent()
        {
            this.ruleHeadBar1 = new RuleHeadBar();
            this.panel1 = new FlowLayoutPanel();
            this.cboCaseType = new ComboBox();
            this.chkWithExt = new CheckBox();
            this.SuspendLayout();
            this.ruleHeadBar1.BackColor = Color.LightGray;
            this.ruleHeadBar1.Dock = DockStyle.Top;
            this.ruleHeadBar1.Height = 45;
            this.ruleHeadBar1.RuleName = "修改大小写";
            this.panel1.Dock = DockStyle.Fill;
            this.cboCaseType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboCaseType.Items.AddRange(new object[] { "全部大写", "全部小写", "首字母大写" });
            this.cboCaseType.SelectedIndex = 0;
            this.cboCaseType.Width = 200;
            this.chkWithExt.AutoSize = true;
            this.chkWithExt.Text = "包含扩展名";
            this.panel1.Controls.AddRange(new Control[] { this.cboCaseType, this.chkWithExt });
            this.cboCaseType.SelectedIndexChanged += new EventHandler(this.DoRenameAllFiles);
            this.chkWithExt.CheckedChanged += new EventHandler(this.DoRenameAllFiles);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.ruleHeadBar1);
            this.Font = new Font("微软雅黑", 10.8F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.Size = new Size(547, 95);
            this.ResumeLayout(false);
        }
    }
}
