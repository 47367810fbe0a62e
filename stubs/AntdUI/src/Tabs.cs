// Stand-in for the AntdUI package (not served here): Tabs and TabPage on the WinForms TabControl.
namespace AntdUI
{
    public class TabPage : System.Windows.Forms.TabPage
    {
        private bool _visible = true;

        internal Tabs? Owner;

        public string? IconSvg { get; set; }
        public bool Showed { get; set; }

        /// <summary>Whether the page has a tab on the strip (WinForms reports false for unselected pages).</summary>
        public new bool Visible
        {
            get => _visible;
            set
            {
                _visible = value;
                Owner?.SyncPages();
            }
        }
    }

    public class Tabs : TabControl
    {
        private bool _tabMenuVisible = true;
        private bool _syncing;

        public Tabs()
        {
            Pages.Changed = SyncPages;
            base.SelectedIndexChanged += (s, e) =>
            {
                if (!_syncing) SelectedIndexChanged?.Invoke(this, new IntEventArgs(SelectedIndex));
            };
        }

        public iCollection<TabPage> Pages { get; } = new();

        public object? Style { get; set; }

        /// <summary>false hides the tab strip; the selected page fills the control.</summary>
        public bool TabMenuVisible
        {
            get => _tabMenuVisible;
            set
            {
                _tabMenuVisible = value;
                Appearance = value ? TabAppearance.Normal : TabAppearance.FlatButtons;
                ItemSize = value ? Size.Empty : new Size(0, 1);
                SizeMode = value ? TabSizeMode.Normal : TabSizeMode.Fixed;
            }
        }

        public new event IntEventHandler? SelectedIndexChanged;

        /// <summary>Puts the visible pages on the strip, in the order of Pages.</summary>
        internal void SyncPages()
        {
            foreach (var page in Pages) page.Owner = this;
            var selected = SelectedTab;
            var wanted = Pages.Where(x => x.Visible).Cast<System.Windows.Forms.TabPage>().ToList();
            if (TabPages.Cast<System.Windows.Forms.TabPage>().SequenceEqual(wanted)) return;
            _syncing = true;
            try
            {
                TabPages.Clear();
                TabPages.AddRange(wanted.ToArray());
                if (selected != null && wanted.Contains(selected)) SelectedTab = selected;
            }
            finally
            {
                _syncing = false;
            }

            SelectedIndexChanged?.Invoke(this, new IntEventArgs(SelectedIndex));
        }

        public class StyleLine;
    }
}
