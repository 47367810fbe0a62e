/*
 * Rename rule that adds a zero-padded sequence number to the name, computed from the file's row
 * index.
 */
using DranoNiaCommon.Utils;

namespace BatchFileRenameCore.ComRenameRules
{
    /// <summary>
    /// 添加编号：第 N 个文件的编号为 起始编号 + N × 步长，按位数补零，加在名称开头或末尾（扩展名之前）
    /// </summary>
    public class AddNoRule : RenameRuleBase
    {
        private RuleHeadBar ruleHeadBar1;
        private FlowLayoutPanel panel1;
        private NumericUpDown nudStart;
        private NumericUpDown nudStep;
        private NumericUpDown nudDigits;
        private ComboBox cbInsertPosition;

        public AddNoRule()
        {
            InitializeComponent();
            this.RuleHeadBar = ruleHeadBar1;
        }

        public override string RenameFile(int fileIdx, string fileName)
        {
            // With start 1, step 2, digits 3 and row 4: 1 + 4 × 2 = 9, formatted "009". Digits set
            // a minimum width only, so longer numbers stay whole.
            var no = ((int)nudStart.Value + fileIdx * (int)nudStep.Value).ToString("D" + (int)nudDigits.Value);
            var name = Path.GetFileNameWithoutExtension(fileName);
            // Any selection other than Start appends, so "photo.jpg" becomes "photo009.jpg" with
            // the default End position.
            name = cbInsertPosition.SelectedItem as string == FileNamePosition.Start ? no + name : name + no;
            return name + Path.GetExtension(fileName);
        }

        private void DoRenameAllFiles(object sender, EventArgs e)
        {
            DoRenameAllFiles();
        }

        private void InitializeComponent()
        {
            this.ruleHeadBar1 = new RuleHeadBar();
            this.panel1 = new FlowLayoutPanel();
            this.nudStart = new NumericUpDown();
            this.nudStep = new NumericUpDown();
            this.nudDigits = new NumericUpDown();
            this.cbInsertPosition = new ComboBox();
            this.SuspendLayout();
            this.ruleHeadBar1.BackColor = Color.LightGray;
            this.ruleHeadBar1.Dock = DockStyle.Top;
            this.ruleHeadBar1.Height = 45;
            this.ruleHeadBar1.RuleName = "添加编号";
            this.panel1.Dock = DockStyle.Fill;
            this.nudStart.Maximum = 999999;
            this.nudStart.Value = 1;
            this.nudStep.Maximum = 9999;
            this.nudStep.Value = 1;
            this.nudDigits.Minimum = 1;
            this.nudDigits.Maximum = 10;
            this.nudDigits.Value = 1;
            this.cbInsertPosition.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbInsertPosition.Items.AddRange(new object[] { FileNamePosition.Start, FileNamePosition.End });
            this.cbInsertPosition.SelectedIndex = 1;
            this.panel1.Controls.AddRange(new Control[]
            {
                new System.Windows.Forms.Label { Text = "起始编号", AutoSize = true }, this.nudStart,
                new System.Windows.Forms.Label { Text = "步长", AutoSize = true }, this.nudStep,
                new System.Windows.Forms.Label { Text = "位数", AutoSize = true }, this.nudDigits,
                new System.Windows.Forms.Label { Text = "插入位置", AutoSize = true }, this.cbInsertPosition,
            });
            this.nudStart.ValueChanged += new EventHandler(this.DoRenameAllFiles);
            this.nudStep.ValueChanged += new EventHandler(this.DoRenameAllFiles);
            this.nudDigits.ValueChanged += new EventHandler(this.DoRenameAllFiles);
            this.cbInsertPosition.SelectedIndexChanged += new EventHandler(this.DoRenameAllFiles);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.ruleHeadBar1);
            this.Font = new Font("微软雅黑", 10.8F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.Size = new Size(547, 130);
            this.ResumeLayout(false);
        }
    }
}
