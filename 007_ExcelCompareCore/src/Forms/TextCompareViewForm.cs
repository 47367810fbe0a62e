/*
 * Hosts a DiffPlex DiffViewer that compares two whole texts under the given headers. The viewer is
 * created in the constructor after InitializeComponent and docked inside panelViewer. Toolbar
 * items switch it between side-by-side and inline layout. A toggle can hide unchanged rows, but it
 * starts hidden.
 */
using DiffPlex.WindowsForms.Controls;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ExcelCompareCore.Forms
{
    public class TextCompareViewForm : Form
    {
        DiffPlex.WindowsForms.Controls.DiffViewer diffViewer;

        private System.ComponentModel.IContainer components;
        private ToolStrip toolStrip1;
        private ToolStripDropDownButton toolStripDropDownButton1;
        private ToolStripMenuItem tsmiSideBySide;
        private ToolStripMenuItem tsmiInline;
        private Panel panelViewer;
        private ToolStripButton tsbHideUnChangedRows;

        public TextCompareViewForm(string leftTitle, string leftText, string rightTitle, string rightText)
        {
            InitializeComponent();
            // This hides the only control that leads to tsbHideUnChangedRows_CheckedChanged, so
            // that handler cannot run from the toolbar.
            this.tsbHideUnChangedRows.Visible = false;
            // The viewer is created here rather than in InitializeComponent. The click handlers
            // use this field, and it is set before the form can be shown.
            diffViewer = new DiffPlex.WindowsForms.Controls.DiffViewer
            {
                Margin = new Padding(0),
                Dock = DockStyle.Fill,
                OldText = leftText,
                NewText = rightText,
                OldTextHeader = leftTitle,
                NewTextHeader = rightTitle
            };
            this.panelViewer.Controls.Add(diffViewer);
        }

        private void tsmiSideBySide_Click(object sender, EventArgs e)
        {
            diffViewer.IsSideBySide = true;
        }

        private void tsmiInline_Click(object sender, EventArgs e)
        {
            diffViewer.IsSideBySide = false;
        }

        private void tsbHideUnChangedRows_CheckedChanged(object sender, EventArgs e)
        {
            // CheckOnClick flips Checked on each click. The flag is then taken straight from the
            // button, and Refresh redraws the viewer with the new setting.
            diffViewer.IgnoreUnchanged = tsbHideUnChangedRows.Checked;//隐藏无变化行
            diffViewer.Refresh();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TextCompareViewForm));
            this.toolStrip1 = new ToolStrip();
            this.toolStripDropDownButton1 = new ToolStripDropDownButton();
            this.tsmiSideBySide = new ToolStripMenuItem();
            this.tsmiInline = new ToolStripMenuItem();
            this.panelViewer = new Panel();
            this.tsbHideUnChangedRows = new ToolStripButton();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Font = new Font("Microsoft YaHei UI", 10.8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.toolStrip1.ImageScalingSize = new Size(20, 20);
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.toolStripDropDownButton1,
            this.tsbHideUnChangedRows});
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(1272, 31);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripDropDownButton1
            // 
            this.toolStripDropDownButton1.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.toolStripDropDownButton1.DropDownItems.AddRange(new ToolStripItem[] {
            this.tsmiSideBySide,
            this.tsmiInline});
            this.toolStripDropDownButton1.Image = ((Image)(resources.GetObject("toolStripDropDownButton1.Image")));
            this.toolStripDropDownButton1.ImageTransparentColor = Color.Magenta;
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.Size = new Size(60, 28);
            this.toolStripDropDownButton1.Text = "布局";
            // 
            // tsmiSideBySide
            // 
            this.tsmiSideBySide.Name = "tsmiSideBySide";
            this.tsmiSideBySide.Size = new Size(166, 28);
            this.tsmiSideBySide.Text = "左右显示";
            this.tsmiSideBySide.Click += new EventHandler(this.tsmiSideBySide_Click);
            // 
            // tsmiInline
            // 
            this.tsmiInline.Name = "tsmiInline";
            this.tsmiInline.Size = new Size(166, 28);
            this.tsmiInline.Text = "上下显示";
            this.tsmiInline.Click += new EventHandler(this.tsmiInline_Click);
            // 
            // panelViewer
            // 
            this.panelViewer.Dock = DockStyle.Fill;
            this.panelViewer.Location = new Point(0, 31);
            this.panelViewer.Name = "panelViewer";
            this.panelViewer.Size = new Size(1272, 677);
            this.panelViewer.TabIndex = 1;
            // 
            // tsbHideUnChangedRows
            // 
            this.tsbHideUnChangedRows.CheckOnClick = true;
            this.tsbHideUnChangedRows.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.tsbHideUnChangedRows.Image = ((Image)(resources.GetObject("tsbHideUnChangedRows.Image")));
            this.tsbHideUnChangedRows.ImageTransparentColor = Color.Magenta;
            this.tsbHideUnChangedRows.Name = "tsbHideUnChangedRows";
            this.tsbHideUnChangedRows.Size = new Size(122, 28);
            this.tsbHideUnChangedRows.Text = "隐藏无变化行";
            this.tsbHideUnChangedRows.CheckedChanged += new EventHandler(this.tsbHideUnChangedRows_CheckedChanged);
            // 
            // TextCompareViewForm
            // 
            this.AutoScaleDimensions = new SizeF(120F, 120F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(1272, 708);
            this.Controls.Add(this.panelViewer);
            this.Controls.Add(this.toolStrip1);
            this.Font = new Font("Microsoft YaHei UI", 10.8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.Name = "TextCompareViewForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "纯文本比较";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
