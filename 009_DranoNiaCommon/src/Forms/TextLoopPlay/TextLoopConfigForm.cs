/*
 * Dialog for editing a text loop display: text, speed, font name and size, text and background
 * colors, and an optional timer that picks random color pairs from a style table passed to the
 * constructor. The owner reads the public properties and learns of changes through the UpdateLoop
 * callback, which the edit handlers and each timer tick invoke. Installed font family names fill
 * the font list when the form is built.
 */
using AntdUI;
using Fenratra.Winform.Com.Utils;

namespace DranoNiaCommon.Forms.TextLoopPlay
{
    /// <summary>
    /// 轮播参数配置
    /// </summary>
    public partial class TextLoopConfigForm : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Input txtLoopText;
        private InputNumber txtLoopSpeed;
        private ColorPicker cpForeColor;
        private AntdUI.Label label1;
        private AntdUI.Panel panel1;
        private AntdUI.Panel panel2;
        private ColorPicker cpBackColor;
        private AntdUI.Label label2;
        private Select cboFontName;
        private InputNumber txtFontSize;
        private Checkbox chkRandomUseInnerStyle;
        private InputNumber txtRandomSpan;
        private System.Windows.Forms.Timer timerRandom;
        private AntdUI.Button btnExit;

        /// <summary>
        /// 变更后立即更新轮播
        /// </summary>
        public Action UpdateLoop { get; set; }
        /// <summary>
        /// 内置样式
        /// </summary>
        private Dictionary<string, KeyValuePair<Color, Color>> InnerStyle { get; set; }
        /// <summary>
        /// 字体大小
        /// </summary>
        public float TextFontSize { get { return Convert.ToInt32(txtFontSize.Value); } }
        /// <summary>
        /// 是否加粗
        /// </summary>
        public bool TextFontBold { get; set; } = true;
        /// <summary>
        /// 字体名称
        /// </summary>
        public string TextFontName
        {
            // Falls back to the form's own font family when nothing is selected, so the name
            // returned is never empty.
            get
            {
                var name = (string)cboFontName.SelectedValue;
                if (string.IsNullOrEmpty(name))
                {
                    name = this.Font.FontFamily.Name;
                }
                return name;
            }
        }

        /// <summary>
        /// 文字颜色
        /// </summary>
        public Color TextForeColor
        {
            get
            {
                return cpForeColor.Value;
            }
            set
            {
                cpForeColor.Value = value;
            }
        }

        /// <summary>
        /// 背景颜色
        /// </summary>
        public Color TextBackColor
        {
            get
            {
                return cpBackColor.Value;
            }
            set
            {
                cpBackColor.Value = value;
            }
        }

        /// <summary>
        /// 轮播速度
        /// </summary>
        public int LoopSpeed
        {
            get
            {
                // Convert.ToInt32 rounds the decimal to a whole number, halves going to the even
                // neighbour.
                return Convert.ToInt32(txtLoopSpeed.Value);
            }
            set
            {
                txtLoopSpeed.Value = value;
            }
        }

        /// <summary>
        /// 轮播文字
        /// </summary>
        public string LoopText
        {
            get
            {
                return txtLoopText.Text;
            }
            set
            {
                txtLoopText.Text = value;
            }
        }

        private Random _random = new Random();
        /// <summary>
        /// Key chosen on the previous tick; starting empty lets the first tick pick any key.
        /// </summary>
        private string _oldRandomName = string.Empty;


        public TextLoopConfigForm(Dictionary<string, KeyValuePair<Color, Color>> innerStyle)
        {
            InitializeComponent();

            FormMoveUtils.InitPanel(this,this);

            this.InnerStyle = innerStyle;
         

            // Only nonempty family names are listed, and the collection is disposed once listing
            // ends.
            using (var fonts = new System.Drawing.Text.InstalledFontCollection())
            {
                foreach (var fontFamily in fonts.Families)
                {
                    // 先检查是否有FontFamily（可根据需求调整条件）
                    if (!string.IsNullOrEmpty(fontFamily.Name))
                    {
                        cboFontName.Items.Add(fontFamily.Name);
                    }
                }
            }

            // Preselects the form's own font so TextFontName starts as that family.
            cboFontName.SelectedValue = this.Font.FontFamily.Name;
        }

        /// <summary>
        /// 变更后立即更新轮播
        /// </summary>
        private void ExecUpdateLoop()
        {
            // Does nothing when no callback is set.
            if (UpdateLoop != null) UpdateLoop();
        }

        /// <summary>
        /// Wired to txtLoopText.TextChanged, so each keystroke in the text box triggers an update.
        /// </summary>
        private void configChanged(object sender, EventArgs e)
        {
            ExecUpdateLoop();
        }

        /// <summary>
        /// Also wired to txtFontSize and txtRandomSpan, so a change to either of them triggers an
        /// update as well.
        /// </summary>
        private void txtLoopSpeed_ValueChanged(object sender, DecimalEventArgs e)
        {
            ExecUpdateLoop();
        }

        private void cpForeColor_ValueChanged(object sender, ColorEventArgs e)
        {
            ExecUpdateLoop();
        }

        private void cpBackColor_ValueChanged(object sender, ColorEventArgs e)
        {
            ExecUpdateLoop();
        }

        private void cboFontName_SelectedIndexChanged(object sender, IntEventArgs e)
        {
            ExecUpdateLoop();
        }

        private void chkRandomUseInnerStyle_CheckedChanged(object sender, BoolEventArgs e)
        {
            if (e.Value)
            {
                // 每次模式开启时更新时间间隔
                timerRandom.Interval = Convert.ToInt32(txtRandomSpan.Value) * 1000;
            }
            // Unchecking stops the timer, so the colors keep whatever pair was applied last.
            timerRandom.Enabled = e.Value;
        }

        private void timerRandom_Tick(object sender, EventArgs e)
        {
            // 随机数逻辑
            Func<string> randomAction = () => InnerStyle.Keys.ToList()[_random.Next(0, InnerStyle.Count)];


            var randomName = string.Empty;
            // Draws again until the key differs from the previous one; with a single style the
            // repeat is accepted, since no other key exists.
            do
            {
                randomName = randomAction();
            } while (randomName == _oldRandomName && InnerStyle.Count > 1);

            var kvp = InnerStyle[randomName];
            // The key of each pair is the text color and the value is the background color.
            TextForeColor = kvp.Key;
            TextBackColor = kvp.Value;

            _oldRandomName = randomName;

            ExecUpdateLoop();

            // Rereading the span on every tick lets an edit to txtRandomSpan made while the timer
            // runs take effect from the next interval.
            timerRandom.Interval = Convert.ToInt32(txtRandomSpan.Value) * 1000;
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            txtLoopText = new Input();
            txtLoopSpeed = new InputNumber();
            cpForeColor = new ColorPicker();
            label1 = new AntdUI.Label();
            panel1 = new AntdUI.Panel();
            panel2 = new AntdUI.Panel();
            cpBackColor = new ColorPicker();
            label2 = new AntdUI.Label();
            cboFontName = new Select();
            txtFontSize = new InputNumber();
            chkRandomUseInnerStyle = new Checkbox();
            txtRandomSpan = new InputNumber();
            timerRandom = new System.Windows.Forms.Timer(components);
            btnExit = new AntdUI.Button();
            panel1.SuspendLayout();
            panel2.SuspendLayout();
            SuspendLayout();
            // 
            // txtLoopText
            // 
            txtLoopText.Location = new Point(30, 26);
            txtLoopText.Multiline = true;
            txtLoopText.Name = "txtLoopText";
            txtLoopText.PlaceholderText = "轮播文字";
            txtLoopText.Size = new Size(767, 196);
            txtLoopText.TabIndex = 0;
            txtLoopText.Text = "轮播文字    ";
            txtLoopText.WaveSize = 2;
            txtLoopText.TextChanged += configChanged;
            // 
            // txtLoopSpeed
            // 
            txtLoopSpeed.Location = new Point(30, 237);
            txtLoopSpeed.Name = "txtLoopSpeed";
            txtLoopSpeed.PrefixText = "轮播速度";
            txtLoopSpeed.Size = new Size(217, 62);
            txtLoopSpeed.TabIndex = 1;
            txtLoopSpeed.Text = "10";
            txtLoopSpeed.Value = new decimal(new int[] { 10, 0, 0, 0 });
            txtLoopSpeed.WaveSize = 2;
            txtLoopSpeed.ValueChanged += txtLoopSpeed_ValueChanged;
            // 
            // cpForeColor
            // 
            cpForeColor.BorderWidth = 0F;
            cpForeColor.Dock = DockStyle.Fill;
            cpForeColor.Location = new Point(79, 7);
            cpForeColor.Name = "cpForeColor";
            cpForeColor.Size = new Size(131, 45);
            cpForeColor.TabIndex = 2;
            cpForeColor.Text = "col";
            cpForeColor.Value = Color.Black;
            cpForeColor.WaveSize = 0;
            cpForeColor.ValueChanged += cpForeColor_ValueChanged;
            // 
            // label1
            // 
            label1.AutoSizeMode = TAutoSize.Width;
            label1.Dock = DockStyle.Left;
            label1.Location = new Point(7, 7);
            label1.Name = "label1";
            label1.Size = new Size(72, 45);
            label1.TabIndex = 3;
            label1.Text = "文字颜色";
            // 
            // panel1
            // 
            panel1.BorderWidth = 1F;
            panel1.Controls.Add(cpForeColor);
            panel1.Controls.Add(label1);
            panel1.Location = new Point(30, 314);
            panel1.Name = "panel1";
            panel1.Padding = new Padding(5);
            panel1.Size = new Size(217, 59);
            panel1.TabIndex = 4;
            panel1.Text = "panel1";
            // 
            // panel2
            // 
            panel2.BorderWidth = 1F;
            panel2.Controls.Add(cpBackColor);
            panel2.Controls.Add(label2);
            panel2.Location = new Point(253, 314);
            panel2.Name = "panel2";
            panel2.Padding = new Padding(5);
            panel2.Size = new Size(246, 59);
            panel2.TabIndex = 4;
            panel2.Text = "panel1";
            // 
            // cpBackColor
            // 
            cpBackColor.BorderWidth = 0F;
            cpBackColor.Dock = DockStyle.Fill;
            cpBackColor.Location = new Point(79, 7);
            cpBackColor.Name = "cpBackColor";
            cpBackColor.Size = new Size(160, 45);
            cpBackColor.TabIndex = 2;
            cpBackColor.Text = "col";
            cpBackColor.Value = Color.White;
            cpBackColor.WaveSize = 0;
            cpBackColor.ValueChanged += cpBackColor_ValueChanged;
            // 
            // label2
            // 
            label2.AutoSizeMode = TAutoSize.Width;
            label2.Dock = DockStyle.Left;
            label2.Location = new Point(7, 7);
            label2.Name = "label2";
            label2.Size = new Size(72, 45);
            label2.TabIndex = 3;
            label2.Text = "背景颜色";
            // 
            // cboFontName
            // 
            cboFontName.List = true;
            cboFontName.Location = new Point(253, 244);
            cboFontName.Name = "cboFontName";
            cboFontName.PrefixText = "字体名称";
            cboFontName.Size = new Size(367, 52);
            cboFontName.TabIndex = 5;
            cboFontName.WaveSize = 2;
            cboFontName.SelectedIndexChanged += cboFontName_SelectedIndexChanged;
            // 
            // txtFontSize
            // 
            txtFontSize.Location = new Point(626, 244);
            txtFontSize.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            txtFontSize.Minimum = new decimal(new int[] { 8, 0, 0, 0 });
            txtFontSize.Name = "txtFontSize";
            txtFontSize.PrefixText = "字体大小";
            txtFontSize.SelectionStart = 1;
            txtFontSize.Size = new Size(171, 55);
            txtFontSize.TabIndex = 6;
            txtFontSize.Text = "144";
            txtFontSize.TextAlign = HorizontalAlignment.Right;
            txtFontSize.Value = new decimal(new int[] { 144, 0, 0, 0 });
            txtFontSize.WaveSize = 2;
            txtFontSize.ValueChanged += txtLoopSpeed_ValueChanged;
            // 
            // chkRandomUseInnerStyle
            // 
            chkRandomUseInnerStyle.Location = new Point(30, 388);
            chkRandomUseInnerStyle.Name = "chkRandomUseInnerStyle";
            chkRandomUseInnerStyle.Size = new Size(292, 53);
            chkRandomUseInnerStyle.TabIndex = 7;
            chkRandomUseInnerStyle.Text = "定期随机变换使用内置样式";
            chkRandomUseInnerStyle.CheckedChanged += chkRandomUseInnerStyle_CheckedChanged;
            // 
            // txtRandomSpan
            // 
            txtRandomSpan.Location = new Point(328, 388);
            txtRandomSpan.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            txtRandomSpan.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            txtRandomSpan.Name = "txtRandomSpan";
            txtRandomSpan.PrefixText = "变换间隔";
            txtRandomSpan.SelectionStart = 1;
            txtRandomSpan.Size = new Size(192, 55);
            txtRandomSpan.SuffixText = "秒";
            txtRandomSpan.TabIndex = 6;
            txtRandomSpan.Text = "5";
            txtRandomSpan.TextAlign = HorizontalAlignment.Right;
            txtRandomSpan.Value = new decimal(new int[] { 5, 0, 0, 0 });
            txtRandomSpan.WaveSize = 2;
            txtRandomSpan.ValueChanged += txtLoopSpeed_ValueChanged;
            // 
            // timerRandom
            // 
            timerRandom.Tick += timerRandom_Tick;
            // 
            // btnExit
            // 
            btnExit.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnExit.Location = new Point(659, 415);
            btnExit.Name = "btnExit";
            btnExit.Size = new Size(155, 62);
            btnExit.TabIndex = 8;
            btnExit.Text = "关闭";
            btnExit.Type = TTypeMini.Warn;
            btnExit.Click += btnExit_Click;
            // 
            // TextLoopConfigForm
            // 
            AutoScaleDimensions = new SizeF(11F, 24F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            CancelButton = btnExit;
            ClientSize = new Size(826, 489);
            Controls.Add(btnExit);
            Controls.Add(chkRandomUseInnerStyle);
            Controls.Add(txtRandomSpan);
            Controls.Add(txtFontSize);
            Controls.Add(cboFontName);
            Controls.Add(panel2);
            Controls.Add(panel1);
            Controls.Add(txtLoopSpeed);
            Controls.Add(txtLoopText);
            Font = new Font("Microsoft YaHei UI", 10.8F, FontStyle.Regular, GraphicsUnit.Point, 134);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Margin = new Padding(4);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "TextLoopConfigForm";
            StartPosition = FormStartPosition.CenterParent;
            Text = "轮播设置";
            TopMost = true;
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            ResumeLayout(false);
        }
    }
}
