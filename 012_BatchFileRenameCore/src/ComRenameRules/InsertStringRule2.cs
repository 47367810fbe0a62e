/*
 * Gives each file its own text: line N of the multi-line box goes at the start or end of the Nth
 * file's name, before the extension, and any change re-runs all names through the host.
 */
using DranoNiaCommon.Utils;

namespace BatchFileRenameCore.ComRenameRules
{
    /// <summary>
    /// 插入字符(各文件独立)：第 N 行文字插入第 N 个文件名称的开头或末尾（扩展名之前）
    /// </summary>
    public class InsertStringRule2 : RenameRuleBase
    {
        private RuleHeadBar ruleHeadBar1;
        private TextBox txtInsertString;
        private ComboBox cbInsertPosition;

        public InsertStringRule2()
        {
            InitializeComponent();
            this.RuleHeadBar = ruleHeadBar1;
        }

        public override string RenameFile(int fileIdx, string fileName)
        {
            var lines = txtInsertString.Lines;
            // With 3 lines, files at index 3 and beyond keep their names.
            if (fileIdx >= lines.Length)
            {
                return fileName;
            }

            var text = RemoveInvalidFileNameChars(lines[fileIdx]);
            var name = Path.GetFileNameWithoutExtension(fileName);
            // Every choice but Start appends; End is preselected in InitializeComponent.
            name = cbInsertPosition.SelectedItem as string == FileNamePosition.Start ? text + name : name + text;
            return name + Path.GetExtension(fileName);
        }

        private void DoRenameAllFiles(object sender, EventArgs e)
        {
            DoRenameAllFiles();
        }

        private void InitializeComponent()
        {
            this.ruleHeadBar1 = new RuleHeadBar();
            this.txtInsertString = new TextBox();
            this.cbInsertPosition = new ComboBox();
            this.SuspendLayout();
            this.ruleHeadBar1.BackColor = Color.LightGray;
            this.ruleHeadBar1.Dock = DockStyle.Top;
            this.ruleHeadBar1.Height = 45;
            this.ruleHeadBar1.RuleName = "插入字符(各文件独立)";
            this.cbInsertPosition.Dock = DockStyle.Top;
            this.cbInsertPosition.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbInsertPosition.Items.AddRange(new object[] { FileNamePosition.Start, FileNamePosition.End });
            this.cbInsertPosition.SelectedIndex = 1;
            this.txtInsertString.Dock = DockStyle.Fill;
            this.txtInsertString.Multiline = true;
            this.txtInsertString.ScrollBars = ScrollBars.Vertical;
            this.txtInsertString.TextChanged += new EventHandler(this.DoRenameAllFiles);
            this.cbInsertPosition.SelectedIndexChanged += new EventHandler(this.DoRenameAllFiles);
            this.Controls.Add(this.txtInsertString);
            this.Controls.Add(this.cbInsertPosition);
            this.Controls.Add(this.ruleHeadBar1);
            this.Font = new Font("微软雅黑", 10.8F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.Size = new Size(547, 200);
            this.ResumeLayout(false);
        }
    }
}
