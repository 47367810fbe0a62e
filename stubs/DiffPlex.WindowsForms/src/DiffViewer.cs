// Stand-in for DiffPlex.WindowsForms (not served here): a DiffViewer that shows the DiffPlex
// line diff of two texts, side by side or inline, changed lines coloured (background and text).
using DiffPlex.DiffBuilder;
using DiffPlex.DiffBuilder.Model;

namespace DiffPlex.WindowsForms.Controls
{
    public class DiffViewer : UserControl
    {
        private string _oldText = string.Empty;
        private string _newText = string.Empty;
        private string _oldTextHeader = string.Empty;
        private string _newTextHeader = string.Empty;
        private bool _isSideBySide = true;
        private bool _ignoreUnchanged;

        public string OldText { get => _oldText; set { _oldText = value ?? string.Empty; Render(); } }
        public string NewText { get => _newText; set { _newText = value ?? string.Empty; Render(); } }
        public string OldTextHeader { get => _oldTextHeader; set { _oldTextHeader = value ?? string.Empty; Render(); } }
        public string NewTextHeader { get => _newTextHeader; set { _newTextHeader = value ?? string.Empty; Render(); } }
        public bool IsSideBySide { get => _isSideBySide; set { _isSideBySide = value; Render(); } }
        public bool IgnoreUnchanged { get => _ignoreUnchanged; set { _ignoreUnchanged = value; Render(); } }

        public override void Refresh()
        {
            Render();
            base.Refresh();
        }

        private void Render()
        {
            SuspendLayout();
            foreach (Control control in Controls.Cast<Control>().ToList()) control.Dispose();
            if (IsSideBySide)
            {
                var model = SideBySideDiffBuilder.Diff(OldText, NewText, false, false);
                var split = new SplitContainer { Dock = DockStyle.Fill };
                split.Panel1.Controls.Add(Pane(OldTextHeader, model.OldText.Lines));
                split.Panel2.Controls.Add(Pane(NewTextHeader, model.NewText.Lines));
                Controls.Add(split);
                split.SplitterDistance = Math.Max(1, Width / 2);
            }
            else
            {
                Controls.Add(Pane(OldTextHeader + " → " + NewTextHeader, InlineDiffBuilder.Diff(OldText, NewText).Lines));
            }

            ResumeLayout();
        }

        private Control Pane(string header, IEnumerable<DiffPiece> lines)
        {
            var panel = new System.Windows.Forms.Panel { Dock = DockStyle.Fill };
            var box = new RichTextBox { Dock = DockStyle.Fill, ReadOnly = true, WordWrap = false, BackColor = Color.White, Font = new Font(FontFamily.GenericMonospace, 10) };
            // Mono's RichTextBox keeps the colours set on a selection only once it has its window.
            box.CreateControl();
            foreach (var line in lines.Where(x => !(IgnoreUnchanged && x.Type == ChangeType.Unchanged)))
            {
                var prefix = IsSideBySide ? string.Empty : line.Type switch { ChangeType.Deleted => "- ", ChangeType.Inserted => "+ ", _ => "  " };
                var start = box.TextLength;
                box.AppendText(prefix + (line.Text ?? string.Empty) + "\n");
                box.Select(start, box.TextLength - start);
                box.SelectionBackColor = line.Type switch
                {
                    ChangeType.Deleted => Color.FromArgb(255, 200, 200),
                    ChangeType.Inserted => Color.FromArgb(200, 255, 200),
                    ChangeType.Modified => Color.FromArgb(255, 255, 170),
                    ChangeType.Imaginary => Color.Gainsboro,
                    _ => Color.White
                };
                // Mono's RichTextBox draws no back colour: the text colour marks the change too.
                box.SelectionColor = line.Type switch
                {
                    ChangeType.Deleted => Color.Red,
                    ChangeType.Inserted => Color.Green,
                    ChangeType.Modified => Color.DarkOrange,
                    _ => Color.Black
                };
            }

            box.Select(0, 0);

            panel.Controls.Add(box);
            panel.Controls.Add(new System.Windows.Forms.Label { Text = header, Dock = DockStyle.Top, Height = 24 });
            return panel;
        }
    }
}
