/*
 * Applies one whitespace edit, chosen in the combo box, to every line of each data string and then
 * rejoins the lines. The selected text is compared with the five item strings, and any other value
 * leaves the lines unchanged. Changing the selection reruns the conversion.
 */
using System;
using DranoNiaCommon.Utils;

namespace DataToolsCore.DataConverter.Rules
{
	public class EditSpaceRule : ConvertRuleBase
	{
		private System.ComponentModel.IContainer components;
		private RuleHeadBar ruleHeadBar1;
		private System.Windows.Forms.ComboBox cboCaseType;

		public EditSpaceRule()
		{
			InitializeComponent();
			//该规则需关联规则头
			RuleHeadBar = ruleHeadBar1;

			// Makes the first option the default, so caseType is not null on the first run.
			cboCaseType.SelectedIndex = 0;
		}

		/// <summary>
		/// 转换一条数据
		/// </summary>
		/// <param name="dataIndex"></param>
		/// <param name="originalData"></param>
		/// <returns></returns>
		public override string ConvertData(int dataIndex, string originalData)
		{
			// The lines are later rejoined with lines.lineChar.
			var lines = StcStringUtils.GetLines(originalData);
			var arr = lines.lines;
			string caseType = cboCaseType.SelectedItem as string;

			for (int i = 0; i < arr.Length; i++)
			{
				if (caseType == "删除行首空白")
				{
					arr[i] = arr[i].TrimStart();
				}
				else if (caseType == "删除行尾空白")
				{
					arr[i] = arr[i].TrimEnd();
				}
				else if (caseType == "删除行首尾空白")
				{
					arr[i] = arr[i].Trim();
				}
				else if (caseType == "TAB转空格")
				{
					// Each tab becomes exactly four spaces, with no alignment to tab stops.
					arr[i] = arr[i].Replace("\t", "    ");
				}
				else if (caseType == "空格转TAB")
				{
					// Runs of four spaces are replaced from left to right: eight spaces give two
					// tabs, and six give one tab followed by two spaces.
					arr[i] = arr[i].Replace("    ", "\t");
				}
			}
			// arr refers to the same array as lines.lines, so the edits above are what gets joined
			// here.
			return string.Join(lines.lineChar, lines.lines);
		}

		/// <summary>
		/// 重新转换所有数据
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cboCaseType_SelectedIndexChanged(object sender, EventArgs e)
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

		private void InitializeComponent()
		{
			this.ruleHeadBar1 = new RuleHeadBar();
			this.cboCaseType = new System.Windows.Forms.ComboBox();
			this.SuspendLayout();
			// 
			// ruleHeadBar1
			// 
			this.ruleHeadBar1.BackColor = System.Drawing.Color.LightGray;
			this.ruleHeadBar1.DeleteRule = null;
			this.ruleHeadBar1.Dock = System.Windows.Forms.DockStyle.Top;
			this.ruleHeadBar1.Location = new System.Drawing.Point(0, 0);
			this.ruleHeadBar1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.ruleHeadBar1.MoveDown = null;
			this.ruleHeadBar1.MoveUp = null;
			this.ruleHeadBar1.Name = "ruleHeadBar1";
			this.ruleHeadBar1.Padding = new System.Windows.Forms.Padding(3, 3, 3, 3);
			this.ruleHeadBar1.RuleName = "空白字符操作";
			this.ruleHeadBar1.RuleNo = 9;
			this.ruleHeadBar1.Size = new System.Drawing.Size(572, 45);
			this.ruleHeadBar1.TabIndex = 0;
			// 
			// cboCaseType
			// 
			this.cboCaseType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboCaseType.Font = new System.Drawing.Font("微软雅黑", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			this.cboCaseType.FormattingEnabled = true;
			this.cboCaseType.Items.AddRange(new object[] {
			"删除行首空白",
			"删除行尾空白",
			"删除行首尾空白",
			"TAB转空格",
			"空格转TAB"});
			this.cboCaseType.Location = new System.Drawing.Point(26, 55);
			this.cboCaseType.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.cboCaseType.Name = "cboCaseType";
			this.cboCaseType.Size = new System.Drawing.Size(521, 32);
			this.cboCaseType.TabIndex = 1;
			this.cboCaseType.SelectedIndexChanged += new System.EventHandler(this.cboCaseType_SelectedIndexChanged);
			// 
			// EditSpaceRule
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 24F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.cboCaseType);
			this.Controls.Add(this.ruleHeadBar1);
			this.Font = new System.Drawing.Font("微软雅黑", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.Name = "EditSpaceRule";
			this.Size = new System.Drawing.Size(572, 101);
			this.ResumeLayout(false);
		}
	}
}
