/*
 * Shows two tables of cells as text in a read-only rich text box, row by row, with each character
 * coloured red where it differs from the character at the same place in the matching cell on the
 * other side. The constructor walks the longer row list and writes every row twice, left against
 * right and then right against left. OutputRow compares cells and characters, and AppendText
 * colours each piece once it has been added.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ExcelCompareCore.Forms
{
    public class TextCompareView2Form : Form
    {
        private System.ComponentModel.IContainer components;
        private RichTextBox rtbCompareResult;

        public TextCompareView2Form(string leftTitle, List<List<string>> leftLines, string rightTitle, List<List<string>> rightLines)
        {
            InitializeComponent();
            this.StartPosition = FormStartPosition.CenterScreen;
            // Mono's RichTextBox keeps the colours set on a selection only once it has its window.
            _ = rtbCompareResult.Handle;
            // Rows missing on the shorter side become empty lists. With 3 left rows and 5 right
            // rows, left rows 4 and 5 show only their label, and every character of right rows 4
            // and 5 is red.
            var maxRowCount = System.Math.Max(leftLines.Count, rightLines.Count);
            for (var i = 0; i < maxRowCount; i++)
            {
                var lineL = i < leftLines.Count ? leftLines[i] : new List<string>();
                var lineR = i < rightLines.Count ? rightLines[i] : new List<string>();
                rtbCompareResult.AppendText($"【{i + 1},左】");
                OutputRow(lineL, lineR);
                rtbCompareResult.AppendText($"【{i + 1},右】");
                OutputRow(lineR, lineL);
            }
        }

        private void OutputRow(List<string> outRow, List<string> compareRow)
        {
            for (var j = 0; j < outRow.Count; j++)
            {
                var cellText = outRow[j];
                // A cell with no counterpart is compared with an empty string, so all of its
                // characters turn red.
                var compareText = j < compareRow.Count ? compareRow[j] : string.Empty;
                if (string.Equals(cellText, compareText))
                {
                    AppendText(cellText + "\t", Color.Black);
                }
                else
                {
                    // Characters are matched by position, not aligned. "abc" against "xbc" colours
                    // only the 'a'. Extra characters in the other cell are not shown here; they
                    // turn red on the other side's line.
                    for (int k = 0; k < cellText.Length; k++)
                    {
                        if (compareText.Length <= k || compareText[k] != cellText[k])
                        {
                            AppendText(cellText[k].ToString(), Color.Red);
                        }
                        else
                        {
                            AppendText(cellText[k].ToString(), Color.Black);
                        }
                    }
                    AppendText("\t", Color.Black);
                }
            }
            // Each cell, including the last one, is followed by a tab, and each row ends with CR
            // LF.
            rtbCompareResult.AppendText("\r\n");
        }

        /// <summary>
        /// The colour is set after appending by selecting the text just added, its length counted
        /// back from the end. The selection is then emptied: Mono's RichTextBox otherwise appends the
        /// next text into the run it has just coloured and loses both colours.
        /// </summary>
        private void AppendText(string text, Color textColor)
        {
            rtbCompareResult.AppendText(text);
            rtbCompareResult.SelectionStart = rtbCompareResult.TextLength - text.Length;
            rtbCompareResult.SelectionLength = text.Length;
            rtbCompareResult.SelectionColor = textColor;
            rtbCompareResult.SelectionLength = 0;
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
            this.rtbCompareResult = new RichTextBox();
            this.SuspendLayout();
            // 
            // rtbCompareResult
            // 
            this.rtbCompareResult.BackColor = Color.White;
            this.rtbCompareResult.BorderStyle = BorderStyle.None;
            this.rtbCompareResult.Dock = DockStyle.Fill;
            this.rtbCompareResult.Location = new Point(3, 0);
            this.rtbCompareResult.Name = "rtbCompareResult";
            this.rtbCompareResult.ReadOnly = true;
            this.rtbCompareResult.Size = new Size(1021, 585);
            this.rtbCompareResult.TabIndex = 0;
            this.rtbCompareResult.Text = "";
            // 
            // TextCompareView2Form
            // 
            this.AutoScaleDimensions = new SizeF(9F, 20F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(1027, 585);
            this.Controls.Add(this.rtbCompareResult);
            this.Name = "TextCompareView2Form";
            this.Padding = new Padding(3, 0, 3, 0);
            this.Text = "逐行文本比较";
            this.ResumeLayout(false);
        }
    }
}
