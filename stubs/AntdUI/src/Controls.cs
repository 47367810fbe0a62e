// Stand-in for the AntdUI package (not served here): its simple controls on WinForms controls.
namespace AntdUI
{
    /// <summary>
    /// Type, WaveSize, BorderWidth, IconSvg, IconRatio and ShowArrow are only stored and change
    /// nothing on screen, whereas AntdUI draws the button's colour, click wave, border, icon and
    /// arrow from them.
    /// </summary>
    public class Button : System.Windows.Forms.Button
    {
        private bool _loading;

        public TTypeMini Type { get; set; }
        public int WaveSize { get; set; }
        public float BorderWidth { get; set; }
        public Color DefaultBack { get => BackColor; set => BackColor = value; }
        public string? IconSvg { get; set; }
        public float IconRatio { get; set; }
        public bool ShowArrow { get; set; }

        /// <summary>A loading button is disabled until loading ends.</summary>
        public bool Loading
        {
            get => _loading;
            set { _loading = value; Enabled = !value; }
        }
    }

    public class Input : System.Windows.Forms.TextBox
    {
        private System.Windows.Forms.Button? _suffix;
        private MouseEventHandler? _suffixClick;
        private FieldTexts? _texts;
        private System.Windows.Forms.Label? _placeholder;

        private FieldTexts Texts => _texts ??= new FieldTexts(this);

        /// <summary>Shown inside the box while it is empty; a click on it goes to the box.</summary>
        public string? PlaceholderText
        {
            get => _placeholder?.Text;
            set
            {
                if (_placeholder == null)
                {
                    _placeholder = new System.Windows.Forms.Label { AutoSize = true, Location = new Point(4, 2), ForeColor = SystemColors.GrayText, BackColor = Color.Transparent };
                    _placeholder.Click += (s, e) => Focus();
                    Controls.Add(_placeholder);
                }

                _placeholder.Text = value;
                _placeholder.Visible = TextLength == 0;
            }
        }

        public string? PrefixText { get => Texts.Prefix; set => Texts.Prefix = value; }
        public string? SuffixText { get => Texts.Suffix; set => Texts.Suffix = value; }
        public Color PrefixFore { get; set; }
        public Color BorderColor { get; set; }
        public int WaveSize { get; set; }
        /// <summary>
        /// Status, BorderColor and WaveSize are only stored here; AntdUI colours the border from
        /// Status, red for Error.
        /// </summary>
        public TType Status { get; set; }
        public string? SuffixSvg { get; set; }
        public bool AutoScroll { get; set; }

        /// <summary>Raised by the small button shown at the right end of the box.</summary>
        public event MouseEventHandler SuffixClick
        {
            add
            {
                _suffixClick += value;
                if (_suffix != null) return;
                _suffix = new System.Windows.Forms.Button { Text = "…", Dock = DockStyle.Right, Width = 28, Cursor = Cursors.Default };
                _suffix.MouseClick += (s, e) => _suffixClick?.Invoke(this, e);
                Controls.Add(_suffix);
            }
            remove => _suffixClick -= value;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            if (_placeholder != null) _placeholder.Visible = TextLength == 0;
            base.OnTextChanged(e);
        }
    }

    public class InputNumber : NumericUpDown
    {
        public InputNumber()
        {
            Maximum = decimal.MaxValue;
            Minimum = decimal.MinValue;
            base.ValueChanged += (s, e) => ValueChanged?.Invoke(this, new DecimalEventArgs(Value));
            // Mono docks the text box (added last) first, so it fills the field under the spin buttons; dock it after them.
            _spinButtons = Controls[0];
            Controls.SetChildIndex(Controls[1], 0);
        }

        private readonly Control _spinButtons;

        /// <summary>Mono keeps ChangingText set when the text written back is unchanged, and then takes the user's next key for its own change.</summary>
        protected override void UpdateEditText()
        {
            base.UpdateEditText();
            ChangingText = false;
        }

        /// <summary>Out-of-range values are clamped instead of throwing.</summary>
        public new decimal Value
        {
            get => base.Value;
            set => base.Value = Math.Min(Maximum, Math.Max(Minimum, value));
        }

        public new event DecimalEventHandler? ValueChanged;

        private FieldTexts? _texts;
        private FieldTexts Texts => _texts ??= new FieldTexts(this);
        public string? PrefixText { get => Texts.Prefix; set => Texts.Prefix = value; }
        public string? SuffixText { get => Texts.Suffix; set => Texts.Suffix = value; }
        private bool _showControl = true;
        public bool ShowControl { get => _showControl; set => _spinButtons.Visible = _showControl = value; }
        public int WaveSize { get; set; }
        public float BorderWidth { get; set; }
        public Color BorderColor { get; set; }
        public int SelectionStart { get; set; }
    }

    /// <summary>
    /// A field's prefix and suffix texts as plain labels beside it. Mono's text, list and combo boxes
    /// draw from their left edge under anything inside them, so once the field has its window it is
    /// put in a panel that takes its place, the labels docked at the panel's ends and the field
    /// filling the rest.
    /// </summary>
    internal sealed class FieldTexts
    {
        private readonly Control _field;
        private System.Windows.Forms.Panel? _host;
        private System.Windows.Forms.Label? _prefix;
        private System.Windows.Forms.Label? _suffix;

        public FieldTexts(Control field)
        {
            _field = field;
            field.HandleCreated += (s, e) => Host();
        }

        public string? Prefix
        {
            get => _prefix?.Text;
            set => Show(ref _prefix, value, DockStyle.Left);
        }

        public string? Suffix
        {
            get => _suffix?.Text;
            set => Show(ref _suffix, value, DockStyle.Right);
        }

        private void Show(ref System.Windows.Forms.Label? label, string? text, DockStyle side)
        {
            if (label == null)
            {
                if (string.IsNullOrEmpty(text)) return;
                label = new System.Windows.Forms.Label { AutoSize = true, Dock = side, TextAlign = ContentAlignment.MiddleLeft };
                if (_host != null) Add(label);
            }

            label.Text = text;
            label.Visible = !string.IsNullOrEmpty(text);
            if (_field.IsHandleCreated) Host();
        }

        private void Host()
        {
            var parent = _field.Parent;
            if (_host != null || parent == null || _prefix == null && _suffix == null) return;
            _host = new System.Windows.Forms.Panel { Bounds = _field.Bounds, Dock = _field.Dock, Anchor = _field.Anchor, Margin = _field.Margin, TabIndex = _field.TabIndex, Font = _field.Font };
            var index = parent.Controls.GetChildIndex(_field);
            parent.Controls.Add(_host);
            parent.Controls.SetChildIndex(_host, index);
            _host.Controls.Add(_field);
            _field.Dock = DockStyle.Fill;
            if (_prefix != null) Add(_prefix);
            if (_suffix != null) Add(_suffix);
        }

        /// <summary>Docked before the field, which fills the rest.</summary>
        private void Add(System.Windows.Forms.Label label)
        {
            _host!.Controls.Add(label);
            label.SendToBack();
        }
    }

    public class Label : System.Windows.Forms.Label
    {
        private Color? _foreColor;

        public new TAutoSize AutoSizeMode { get; set; }

        /// <summary>null while no colour of its own is set.</summary>
        public new Color? ForeColor
        {
            get => _foreColor;
            set { _foreColor = value; base.ForeColor = value ?? Color.Empty; }
        }
    }

    public class PageHeader : System.Windows.Forms.Label;

    public class Panel : System.Windows.Forms.Panel
    {
        public Color Back { get => BackColor; set => BackColor = value; }
        /// <summary>
        /// Border width and colour are stored, but no border is drawn, unlike AntdUI's Panel.
        /// </summary>
        public float BorderWidth { get; set; }
        public Color BorderColor { get; set; }
        public System.Windows.Forms.Padding padding { get => Padding; set => Padding = value; }
    }

    public class Checkbox : CheckBox
    {
        public Checkbox()
        {
            base.CheckedChanged += (s, e) => CheckedChanged?.Invoke(this, new BoolEventArgs(Checked));
        }

        public new event BoolEventHandler? CheckedChanged;

        public new TAutoSize AutoSizeMode { get; set; }
    }

    public class Radio : RadioButton;

    public class ColorPicker : System.Windows.Forms.Button
    {
        private Color _value = Color.Black;

        public float BorderWidth { get; set; }
        public int WaveSize { get; set; }

        public Color Value
        {
            get => _value;
            set { _value = value; BackColor = value; ValueChanged?.Invoke(this, new ColorEventArgs(value)); }
        }

        public event ColorEventHandler? ValueChanged;

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            using var dialog = new ColorDialog { Color = Value };
            if (dialog.ShowDialog(FindForm()) == DialogResult.OK) Value = dialog.Color;
        }
    }

    /// <summary>Scrolls its text from right to left while Loop is on.</summary>
    public class Alert : System.Windows.Forms.Label
    {
        private readonly System.Windows.Forms.Timer _timer = new() { Interval = 30 };
        private bool _loop;
        private int _offset;
        private bool _paused;

        public Alert()
        {
            _timer.Tick += (s, e) =>
            {
                if (_paused) return;
                _offset += Math.Max(1, LoopSpeed);
                if (_offset > Width + TextRenderer.MeasureText(Text, Font).Width) _offset = 0;
                Invalidate();
            };
        }

        /// <summary>
        /// Icon is never drawn here, while AntdUI's Alert shows an icon for each type.
        /// </summary>
        public TType Icon { get; set; }
        public int LoopSpeed { get; set; } = 10;
        public bool LoopPauseOnMouseEnter { get; set; }
        public bool HandDragFolder { get; set; }

        public bool Loop
        {
            get => _loop;
            set { _loop = value; _offset = 0; _timer.Enabled = value; Invalidate(); }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            _paused = LoopPauseOnMouseEnter;
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            _paused = false;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (!Loop)
            {
                base.OnPaint(e);
                return;
            }

            e.Graphics.Clear(BackColor);
            TextRenderer.DrawText(e.Graphics, Text, Font, new Point(Width - _offset, (Height - Font.Height) / 2), ForeColor);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) _timer.Dispose();
            base.Dispose(disposing);
        }
    }

    public static class Message
    {
        /// <summary>
        /// A modal box that waits for OK, unlike AntdUI's message, which floats over the form and
        /// goes away by itself.
        /// </summary>
        public static void error(Form form, string text)
        {
            MessageBox.Show(form, text, form?.Text ?? string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }

    public static class Modal
    {
        public static DialogResult open(Form form, string title, string content)
        {
            return MessageBox.Show(form, content, title, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }

    public class Window : Form
    {
        public bool AutoHandDpi { get; set; }
    }

    public class BorderlessForm : Form
    {
        private FormWindowState _restoreState;

        public BorderlessForm()
        {
            FormBorderStyle = FormBorderStyle.None;
        }

        public bool IsFull { get; private set; }

        /// <summary>Switches between full screen and the former window state.</summary>
        public void FullRestore()
        {
            if (IsFull)
            {
                WindowState = _restoreState;
            }
            else
            {
                _restoreState = WindowState;
                WindowState = FormWindowState.Normal;
                WindowState = FormWindowState.Maximized;
            }

            IsFull = !IsFull;
        }
    }
}
