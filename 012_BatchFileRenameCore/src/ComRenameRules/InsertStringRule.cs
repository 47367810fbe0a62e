/*
 * Inserts the user's text into each file's name without its extension, then adds the extension
 * back. RenameFile reads all controls on every call and passes their values to
 * StcStringUtils.InsertString, with the radio buttons marking which of index, after-text or
 * before-text applies. Each control's change event asks the host, through the base class, to
 * recompute all names.
 */
using DranoNiaCommon.Utils;

namespace BatchFileRenameCore.ComRenameRules
{
    /// <summary>
    /// 插入字符：开头、末尾，或自定义的位置、某文字之后、某文字之前（名称部分，扩展名不变）
    /// </summary>
    public class InsertStringRule : RenameRuleBase
    {
        private RuleHeadBar ruleHeadBar1;
        private FlowLayoutPanel panel1;
        private TextBox txtInsertString;
        private ComboBox cbInsertPosition;
        private RadioButton rdoPositionByIndex;
        private NumericUpDown nudIndex;
        private CheckBox chkFromRightToLeft;
        private RadioButton rdoAfterString;
        private TextBox txtAfterString;
        private RadioButton rdoBeforeString;
        private TextBox txtBeforeString;

        public InsertStringRule()
        {
            InitializeComponent();
            this.RuleHeadBar = ruleHeadBar1;
            cbInsertPosition.DataSource = FileNamePosition.All;
            // Any change event raised while the constructor runs does nothing, since
            // RenameAllFiles stays null until the host sets it.
            cbInsertPosition.SelectedItem = FileNamePosition.End;
        }

        public override string RenameFile(int fileIdx, string fileName)
        {
            var ret = StcStringUtils.InsertString(new()
            {
                OriginalString = Path.GetFileNameWithoutExtension(fileName),
                InsertString = RemoveInvalidFileNameChars(txtInsertString.Text),
                InsertPositionCtgr = cbInsertPosition.SelectedItem as string,
                InsertByIndex = rdoPositionByIndex.Checked,
                InsertIndex = (int)nudIndex.Value,
                RightToLeft = chkFromRightToLeft.Checked,
                InsertByAfterString = rdoAfterString.Checked,
                AfterString = txtAfterString.Text,
                InsertByBeforeString = rdoBeforeString.Checked,
                BeforeString = txtBeforeString.Text
            });
            // For "a.b.txt" the name part is "a.b", and only ".txt" is put back.
            return ret + Path.GetExtension(fileName);
        }

        private void DoRenameAllFiles(object sender, EventArgs e)
        {
            DoRenameAllFiles();
        }

        private void InitializeComponent()
        {
            this.ruleHeadBar1 = new RuleHeadBar();
            this.panel1 = new FlowLayoutPanel();
            this.txtInsertString = new TextBox();
            this.cbInsertPosition = new ComboBox();
            this.rdoPositionByIndex = new RadioButton();
            this.nudIndex = new NumericUpDown();
            this.chkFromRightToLeft = new CheckBox();
            this.rdoAfterString = new RadioButton();
            this.txtAfterString = new TextBox();
            this.rdoBeforeString = new RadioButton();
            this.txtBeforeString = new TextBox();
            this.SuspendLayout();
            this.ruleHeadBar1.BackColor = Color.LightGray;
            this.ruleHeadBar1.Dock = DockStyle.Top;
            this.ruleHeadBar1.Height = 45;
            this.ruleHeadBar1.RuleName = "插入字符";
            this.panel1.Dock = DockStyle.Fill;
            this.txtInsertString.Width = 200;
            this.cbInsertPosition.DropDownStyle = ComboBoxStyle.DropDownList;
            this.rdoPositionByIndex.AutoSize = true;
            this.rdoPositionByIndex.Checked = true;
            this.rdoPositionByIndex.Text = "第几个字符后";
            this.chkFromRightToLeft.AutoSize = true;
            this.chkFromRightToLeft.Text = "从右向左";
            this.rdoAfterString.AutoSize = true;
            this.rdoAfterString.Text = "文字之后";
            this.rdoBeforeString.AutoSize = true;
            this.rdoBeforeString.Text = "文字之前";
            this.panel1.Controls.AddRange(new Control[]
            {
                new System.Windows.Forms.Label { Text = "插入文字", AutoSize = true }, this.txtInsertString,
                new System.Windows.Forms.Label { Text = "插入位置", AutoSize = true }, this.cbInsertPosition,
                this.rdoPositionByIndex, this.nudIndex, this.chkFromRightToLeft,
                this.rdoAfterString, this.txtAfterString, this.rdoBeforeString, this.txtBeforeString,
            });
            this.txtInsertString.TextChanged += new EventHandler(this.DoRenameAllFiles);
            this.cbInsertPosition.SelectedIndexChanged += new EventHandler(this.DoRenameAllFiles);
            this.rdoPositionByIndex.CheckedChanged += new EventHandler(this.DoRenameAllFiles);
            this.nudIndex.ValueChanged += new EventHandler(this.DoRenameAllFiles);
            this.chkFromRightToLeft.CheckedChanged += new EventHandler(this.DoRenameAllFiles);
            this.rdoAfterString.CheckedChanged += new EventHandler(this.DoRenameAllFiles);
            this.txtAfterString.TextChanged += new EventHandler(this.DoRenameAllFiles);
            this.rdoBeforeString.CheckedChanged += new EventHandler(this.DoRenameAllFiles);
            this.txtBeforeString.TextChanged += new EventHandler(this.DoRenameAllFiles);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.ruleHeadBar1);
            this.Font = new Font("微软雅黑", 10.8F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.Size = new Size(547, 170);
            this.ResumeLayout(false);
        }
    }
}
