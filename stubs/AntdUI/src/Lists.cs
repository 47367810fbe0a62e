// Stand-in for the AntdUI package (not served here): the choice controls on WinForms controls.
namespace AntdUI
{
    public class SelectItem(string text)
    {
        public string Text { get; set; } = text;

        public override string ToString() => Text;
    }

    /// <summary>
    /// MaxCount and WaveSize change nothing here; in AntdUI, MaxCount caps how many items the open
    /// list shows.
    /// </summary>
    public class Select : ComboBox
    {
        public Select()
        {
            base.SelectedIndexChanged += (s, e) => SelectedIndexChanged?.Invoke(this, new IntEventArgs(SelectedIndex));
        }

        /// <summary>Only items can be chosen; nothing is typed.</summary>
        public bool List
        {
            get => DropDownStyle == ComboBoxStyle.DropDownList;
            set => DropDownStyle = value ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
        }

        public int MaxCount { get; set; }

        private FieldTexts? _texts;
        private FieldTexts Texts => _texts ??= new FieldTexts(this);
        public string? PrefixText { get => Texts.Prefix; set => Texts.Prefix = value; }
        public int WaveSize { get; set; }

        public new object? SelectedValue
        {
            get => SelectedItem;
            set => SelectedItem = value;
        }

        public new event IntEventHandler? SelectedIndexChanged;
    }

    /// <summary>A list with a check box an item; the checked items are the value.</summary>
    public class SelectMultiple : CheckedListBox
    {
        /// <summary>
        /// Every item stays listed with a check box, while AntdUI's SelectMultiple is a field that
        /// opens a dropdown and shows the chosen items as tags; DropDownArrow, List, MaxLength and
        /// Placement change nothing here.
        /// </summary>
        public SelectMultiple()
        {
            CheckOnClick = true;
            ItemCheck += (s, e) =>
            {
                var values = CheckedItems.Cast<object>().Where(x => !ReferenceEquals(x, Items[e.Index])).ToList();
                if (e.NewValue == CheckState.Checked) values.Add(Items[e.Index]);
                ShowPlaceholder(values.Count);
                SelectedValueChanged?.Invoke(this, new ObjectsEventArgs(values.ToArray()));
            };
        }

        private FieldTexts? _texts;
        private string? _placeholderText;

        private FieldTexts Texts => _texts ??= new FieldTexts(this);

        public float BorderWidth { get; set; }
        public bool DropDownArrow { get; set; }
        public bool List { get; set; }
        public int MaxLength { get; set; }

        /// <summary>Shown at the end while nothing is chosen.</summary>
        public string? PlaceholderText
        {
            get => _placeholderText;
            set { _placeholderText = value; ShowPlaceholder(CheckedItems.Count); }
        }

        public string? PrefixText { get => Texts.Prefix; set => Texts.Prefix = value; }
        public TAlignFrom Placement { get; set; }

        public new object[] SelectedValue
        {
            get => CheckedItems.Cast<object>().ToArray();
            set
            {
                for (var i = 0; i < Items.Count; i++)
                    SetItemChecked(i, value != null && value.Contains(Items[i]));
            }
        }

        public new event ObjectsEventHandler? SelectedValueChanged;

        private void ShowPlaceholder(int chosen) => Texts.Suffix = chosen == 0 ? _placeholderText : null;
    }

    /// <summary>A button that shows its items in a menu; ItemClick gives the chosen item's text.</summary>
    public class Dropdown : Button
    {
        public iCollection<object> Items { get; } = new();
        public TAlignFrom Placement { get; set; }

        public event ObjectNEventHandler? ItemClick;

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            var menu = new System.Windows.Forms.ContextMenuStrip();
            foreach (var item in Items)
            {
                var value = item is SelectItem selectItem ? selectItem.Text : item;
                menu.Items.Add(item.ToString(), null, (s, a) => ItemClick?.Invoke(this, new ObjectNEventArgs(value)));
            }

            menu.Show(this, new Point(0, Height));
        }
    }

    public class SegmentedItem
    {
        public string? Text { get; set; }
    }

    /// <summary>A row of buttons of which one is selected.</summary>
    public class Segmented : Control
    {
        private int _selectIndex = -1;

        public Segmented()
        {
            Items.Changed = BuildButtons;
        }

        public iCollection<SegmentedItem> Items { get; } = new();
        public Color BackActive { get; set; } = SystemColors.Highlight;
        /// <summary>
        /// Full changes nothing here: the buttons always share the width equally, which AntdUI does
        /// only when Full is set.
        /// </summary>
        public bool Full { get; set; }

        public int SelectIndex
        {
            get => _selectIndex;
            set
            {
                if (_selectIndex == value) return;
                _selectIndex = value;
                Paint();
                SelectIndexChanged?.Invoke(this, new IntEventArgs(value));
            }
        }

        public event IntEventHandler? SelectIndexChanged;

        private void BuildButtons()
        {
            Controls.Clear();
            for (var i = Items.Count - 1; i >= 0; i--)
            {
                var index = i;
                var button = new System.Windows.Forms.Button { Text = Items[i].Text, Dock = DockStyle.Left, FlatStyle = FlatStyle.Flat };
                button.Click += (s, e) => SelectIndex = index;
                Controls.Add(button);
            }

            OnResize(EventArgs.Empty);
            Paint();
        }

        private new void Paint()
        {
            for (var i = 0; i < Controls.Count; i++)
                Controls[Controls.Count - 1 - i].BackColor = i == _selectIndex ? BackActive : SystemColors.Control;
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            foreach (Control control in Controls)
                control.Width = Math.Max(1, Width / Math.Max(1, Controls.Count));
        }
    }
}
