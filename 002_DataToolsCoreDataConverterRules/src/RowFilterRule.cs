/*
 * Filters multi-line text, keeping only the non-empty lines that contain, start with or end with
 * the terms typed in the text box, using the mode picked in the combo box. Changing either control
 * reruns the conversion through the inherited DoConvertAllDatas, and ConvertData reads both
 * controls again on each call.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace DataToolsCore.DataConverter.Rules
{
    /// <summary>
    /// 行過濾規則（包含、以文字開頭、以文字結尾），只保留符合條件的行
    /// </summary>
    public class RowFilterRule : ConvertRuleBase
    {
        private System.ComponentModel.IContainer components = null;
        private RuleHeadBar ruleHeadBar1;
        private ComboBox cboFilterType;
        private TextBox txtFilter;

        public RowFilterRule()
        {
            InitializeComponent();
            // This must follow InitializeComponent, because ruleHeadBar1 is only created there;
            // the designer-built head bar is then handed to the base class's RuleHeadBar property.
            RuleHeadBar = ruleHeadBar1;

            cboFilterType.Items.Add("包含");
            cboFilterType.Items.Add("以文字开头");
            cboFilterType.Items.Add("以文字结尾");
            // These labels must match the strings compared in ConvertData exactly. Moving
            // SelectedIndex from none to 0 raises SelectedIndexChanged, so the handler wired in
            // InitializeComponent already runs once during construction.
            cboFilterType.SelectedIndex = 0;
        }


        /// <summary>
        /// dataIndex is not read; the result depends only on originalData and the current filter
        /// text and mode.
        /// </summary>
        public override string ConvertData(int dataIndex, string originalData)
        {
            // Lines split on '\n'; a CRLF line's trailing '\r' is dropped.
            string[] originalLines = originalData.Split('\n').Select(x => x.TrimEnd('\r')).ToArray();

            // Terms are trimmed before the empty check, so a term of only spaces is dropped.
            List<string> featureStrings = txtFilter.Text.Split(new char[] { '|', '&' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(x => x.Trim()).Where(x => !string.IsNullOrEmpty(x)).ToList();
            // With no usable term, the input is returned unchanged, blank lines included.
            if (!featureStrings.Any())
            {
                return originalData;
            }
            // A single '&' anywhere means every term must match, even when '|' also appears:
            // "a|b&c" requires a, b and c. In 包含 mode, "ab&cd" keeps "xabcd" but drops "xab",
            // while "ab|cd" keeps both.
            bool isAnd = txtFilter.Text.Contains("&");

            StringBuilder sb = new StringBuilder();
            foreach (string line in originalLines.Where(x => !string.IsNullOrEmpty(x)))
            {
                if ((string)cboFilterType.SelectedItem == "包含")
                {
                    if (isAnd)
                    {
                        if (featureStrings.All(x => line.Contains(x)))
                        {
                            sb.AppendLine(line);
                        }
                    }
                    else
                    {
                        if (featureStrings.Any(x => line.Contains(x)))
                        {
                            sb.AppendLine(line);
                        }
                    }
                }
                else if ((string)cboFilterType.SelectedItem == "以文字开头")
                {
                    if (isAnd)
                    {
                        if (featureStrings.All(x => line.StartsWith(x)))
                        {
                            sb.AppendLine(line);
                        }
                    }
                    else
                    {
                        if (featureStrings.Any(x => line.StartsWith(x)))
                        {
                            sb.AppendLine(line);
                        }
                    }
                }
                else if ((string)cboFilterType.SelectedItem == "以文字结尾")
                {
                    if (isAnd)
                    {
                        if (featureStrings.All(x => line.EndsWith(x)))
                        {
                            sb.AppendLine(line);
                        }
                    }
                    else
                    {
                        if (featureStrings.Any(x => line.EndsWith(x)))
                        {
                            sb.AppendLine(line);
                        }
                    }
                }
            }
            // Drops the newline after the last kept line, keeping the line's own trailing spaces;
            // if no line is kept the result is an empty string.
            return sb.ToString().TrimEnd('\r', '\n');
        }


        /// <summary>
        /// Adapts the event signature so that both SelectedIndexChanged and TextChanged reach the
        /// parameterless DoConvertAllDatas, which reruns the conversion on every keystroke.
        /// </summary>
        private void DoConvertAllDatas(object sender, EventArgs e)
        {
            DoConvertAllDatas();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a head bar docked on top, with rule name 行过滤 and number 9, and places the mode
        /// combo box and the filter text box side by side below it.
        /// </summary>
        private void InitializeComponent()
        {
            this.ruleHeadBar1 = new RuleHeadBar();
            this.cboFilterType = new ComboBox();
            this.txtFilter = new TextBox();
            this.SuspendLayout();
            // 
            // ruleHeadBar1
            // 
            this.ruleHeadBar1.BackColor = Color.LightGray;
            this.ruleHeadBar1.DeleteRule = null;
            this.ruleHeadBar1.Dock = DockStyle.Top;
            this.ruleHeadBar1.Font = new Font("微软雅黑", 10.8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.ruleHeadBar1.Location = new Point(0, 0);
            this.ruleHeadBar1.Margin = new Padding(4, 5, 4, 5);
            this.ruleHeadBar1.MoveDown = null;
            this.ruleHeadBar1.MoveUp = null;
            this.ruleHeadBar1.Name = "ruleHeadBar1";
            this.ruleHeadBar1.Padding = new Padding(3);
            this.ruleHeadBar1.RuleName = "行过滤";
            this.ruleHeadBar1.RuleNo = 9;
            this.ruleHeadBar1.Size = new Size(572, 45);
            this.ruleHeadBar1.TabIndex = 0;
            // 
            // cboFilterType
            // 
            this.cboFilterType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboFilterType.FormattingEnabled = true;
            this.cboFilterType.Location = new Point(36, 53);
            this.cboFilterType.Name = "cboFilterType";
            this.cboFilterType.Size = new Size(141, 32);
            this.cboFilterType.TabIndex = 1;
            this.cboFilterType.SelectedIndexChanged += new EventHandler(this.DoConvertAllDatas);
            // 
            // txtFilter
            // 
            this.txtFilter.Location = new Point(198, 53);
            this.txtFilter.Name = "txtFilter";
            this.txtFilter.Size = new Size(356, 31);
            this.txtFilter.TabIndex = 2;
            this.txtFilter.TextChanged += new EventHandler(this.DoConvertAllDatas);
            // 
            // RowFilterRule
            // 
            this.AutoScaleDimensions = new SizeF(11F, 24F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.txtFilter);
            this.Controls.Add(this.cboFilterType);
            this.Controls.Add(this.ruleHeadBar1);
            this.Font = new Font("微软雅黑", 10.8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new Padding(4, 5, 4, 5);
            this.Name = "RowFilterRule";
            this.Size = new Size(572, 94);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
