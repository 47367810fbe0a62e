/*
 * Removes chosen kinds of characters from each data string, then can cut a fixed number of
 * characters from its start or end. ConvertData reads the check boxes, the text box, the number
 * box and the position list each time it runs, so the controls hold all of the rule's settings.
 * The change event of each of these controls calls DoConvertAllDatas, so the result is rebuilt
 * after every edit.
 */
using System;

namespace DataToolsCore.DataConverter.Rules
{
	public class DeleteStringRule : ConvertRuleBase
	{
		private System.ComponentModel.IContainer components;
		private RuleHeadBar ruleHeadBar1;
		private System.Windows.Forms.CheckBox chkDeleteLetter;
		private System.Windows.Forms.CheckBox chkDeleteNumber;
		private System.Windows.Forms.CheckBox chkDeleteMark;
		private System.Windows.Forms.CheckBox chkDeleteChinese;
		private System.Windows.Forms.CheckBox chkDeleteString;
		private System.Windows.Forms.TextBox txtDeleteString;
		private System.Windows.Forms.CheckBox chkStartOrEnd;
		private System.Windows.Forms.NumericUpDown nudCharNumbers;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox cboPosition;

		public DeleteStringRule()
		{
			InitializeComponent();
			//该规则需关联规则头
			RuleHeadBar = ruleHeadBar1;

			// Selects the first position so that SelectedItem is not null; a null item would fall
			// through to the end-trimming branch.
			cboPosition.SelectedIndex = 0;
		}

		/// <summary>
		/// 转换一条数据
		/// </summary>
		/// <param name="dataIndex"></param>
		/// <param name="originalData"></param>
		/// <returns></returns>
		public override string ConvertData(int dataIndex, string originalData)
		{
			string str = originalData;
			if (chkDeleteNumber.Checked)
			{
				for (int i = 0; i < 10; i++)
				{
					str = str.Replace(i.ToString(), "");
				}
			}
			if (chkDeleteMark.Checked)
			{
				//删除符号
				foreach (char item in "~`!@#$%^&*()-_+=;:'\",.")
				{
					str = str.Replace(item.ToString(), "");
				}
			}
			if (chkDeleteLetter.Checked)
			{
				for (char c = 'a'; c <= 'z'; c++)
				{
					str = str.Replace(c.ToString(), "");
				}
				for (char c = 'A'; c <= 'Z'; c++)
				{
					str = str.Replace(c.ToString(), "");
				}
			}
			// Removes every character with a code above 127, not only Chinese ones. The foreach
			// walks the string as it was before this step.
			if (chkDeleteChinese.Checked)
			{
				foreach (char item in str)
				{
					if (item > 127)
					{
						str = str.Replace(item.ToString(), "");
					}
				}
			}
			string deleteChars = txtDeleteString.Text;
			if (chkDeleteString.Checked && !string.IsNullOrEmpty(deleteChars))
			{
				foreach (char item in deleteChars)
				{
					str = str.Replace(item.ToString(), "");
				}
			}
			// Trimming runs after all deletions, so the count applies to what is left. For
			// example, "abcdef" with a count of 2 gives "cdef" from the start or "abcd" from the
			// end. A count beyond the length gives an empty string either way.
			if (chkStartOrEnd.Checked)
			{
				int count = Convert.ToInt32(nudCharNumbers.Value);
				if ((cboPosition.SelectedItem as string) == "开头")
				{
					str = str.Substring(Math.Min(count, str.Length));
				}
				else
				{
					str = str.Substring(0, Math.Max(str.Length - count, 0));
				}
			}
			return str;
		}

		/// <summary>
		/// 勾选/取消勾选了"删除指定字符"复选框
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void chkDeleteString_CheckedChanged(object sender, EventArgs e)
		{
			// The text box starts disabled and can be used only while this check box is ticked.
			txtDeleteString.Enabled = chkDeleteString.Checked;
			DoConvertAllDatas();
		}

		/// <summary>
		/// 条件发生变化
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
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

		private void InitializeComponent()
		{
			this.ruleHeadBar1 = new RuleHeadBar();
			this.chkDeleteLetter = new System.Windows.Forms.CheckBox();
			this.chkDeleteNumber = new System.Windows.Forms.CheckBox();
			this.chkDeleteMark = new System.Windows.Forms.CheckBox();
			this.chkDeleteChinese = new System.Windows.Forms.CheckBox();
			this.chkDeleteString = new System.Windows.Forms.CheckBox();
			this.txtDeleteString = new System.Windows.Forms.TextBox();
			this.chkStartOrEnd = new System.Windows.Forms.CheckBox();
			this.nudCharNumbers = new System.Windows.Forms.NumericUpDown();
			this.label1 = new System.Windows.Forms.Label();
			this.cboPosition = new System.Windows.Forms.ComboBox();
			((System.ComponentModel.ISupportInitialize)(this.nudCharNumbers)).BeginInit();
			this.SuspendLayout();
			// 
			// ruleHeadBar1
			// 
			this.ruleHeadBar1.BackColor = System.Drawing.Color.LightGray;
			this.ruleHeadBar1.DeleteRule = null;
			this.ruleHeadBar1.Dock = System.Windows.Forms.DockStyle.Top;
			this.ruleHeadBar1.Location = new System.Drawing.Point(0, 0);
			this.ruleHeadBar1.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
			this.ruleHeadBar1.MoveDown = null;
			this.ruleHeadBar1.MoveUp = null;
			this.ruleHeadBar1.Name = "ruleHeadBar1";
			this.ruleHeadBar1.Padding = new System.Windows.Forms.Padding(3, 3, 3, 3);
			this.ruleHeadBar1.RuleName = "删除字符";
			this.ruleHeadBar1.RuleNo = 9;
			this.ruleHeadBar1.Size = new System.Drawing.Size(554, 45);
			this.ruleHeadBar1.TabIndex = 1;
			// 
			// chkDeleteLetter
			// 
			this.chkDeleteLetter.AutoSize = true;
			this.chkDeleteLetter.Location = new System.Drawing.Point(39, 52);
			this.chkDeleteLetter.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.chkDeleteLetter.Name = "chkDeleteLetter";
			this.chkDeleteLetter.Size = new System.Drawing.Size(140, 28);
			this.chkDeleteLetter.TabIndex = 2;
			this.chkDeleteLetter.Text = "所有英文字母";
			this.chkDeleteLetter.UseVisualStyleBackColor = true;
			this.chkDeleteLetter.CheckStateChanged += new System.EventHandler(this.DoConvertAllDatas);
			// 
			// chkDeleteNumber
			// 
			this.chkDeleteNumber.AutoSize = true;
			this.chkDeleteNumber.Location = new System.Drawing.Point(289, 52);
			this.chkDeleteNumber.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.chkDeleteNumber.Name = "chkDeleteNumber";
			this.chkDeleteNumber.Size = new System.Drawing.Size(104, 28);
			this.chkDeleteNumber.TabIndex = 2;
			this.chkDeleteNumber.Text = "所有数字";
			this.chkDeleteNumber.UseVisualStyleBackColor = true;
			this.chkDeleteNumber.CheckStateChanged += new System.EventHandler(this.DoConvertAllDatas);
			// 
			// chkDeleteMark
			// 
			this.chkDeleteMark.AutoSize = true;
			this.chkDeleteMark.Location = new System.Drawing.Point(39, 84);
			this.chkDeleteMark.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.chkDeleteMark.Name = "chkDeleteMark";
			this.chkDeleteMark.Size = new System.Drawing.Size(104, 28);
			this.chkDeleteMark.TabIndex = 2;
			this.chkDeleteMark.Text = "所有符号";
			this.chkDeleteMark.UseVisualStyleBackColor = true;
			this.chkDeleteMark.CheckStateChanged += new System.EventHandler(this.DoConvertAllDatas);
			// 
			// chkDeleteChinese
			// 
			this.chkDeleteChinese.AutoSize = true;
			this.chkDeleteChinese.Location = new System.Drawing.Point(289, 84);
			this.chkDeleteChinese.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.chkDeleteChinese.Name = "chkDeleteChinese";
			this.chkDeleteChinese.Size = new System.Drawing.Size(140, 28);
			this.chkDeleteChinese.TabIndex = 2;
			this.chkDeleteChinese.Text = "所有中文字符";
			this.chkDeleteChinese.UseVisualStyleBackColor = true;
			this.chkDeleteChinese.CheckStateChanged += new System.EventHandler(this.DoConvertAllDatas);
			// 
			// chkDeleteString
			// 
			this.chkDeleteString.AutoSize = true;
			this.chkDeleteString.Location = new System.Drawing.Point(39, 116);
			this.chkDeleteString.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.chkDeleteString.Name = "chkDeleteString";
			this.chkDeleteString.Size = new System.Drawing.Size(140, 28);
			this.chkDeleteString.TabIndex = 2;
			this.chkDeleteString.Text = "删除指定字符";
			this.chkDeleteString.UseVisualStyleBackColor = true;
			this.chkDeleteString.CheckedChanged += new System.EventHandler(this.chkDeleteString_CheckedChanged);
			// 
			// txtDeleteString
			// 
			this.txtDeleteString.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.txtDeleteString.Enabled = false;
			this.txtDeleteString.Location = new System.Drawing.Point(211, 113);
			this.txtDeleteString.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.txtDeleteString.Name = "txtDeleteString";
			this.txtDeleteString.Size = new System.Drawing.Size(325, 31);
			this.txtDeleteString.TabIndex = 3;
			this.txtDeleteString.TextChanged += new System.EventHandler(this.DoConvertAllDatas);
			// 
			// chkStartOrEnd
			// 
			this.chkStartOrEnd.AutoSize = true;
			this.chkStartOrEnd.Location = new System.Drawing.Point(40, 159);
			this.chkStartOrEnd.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.chkStartOrEnd.Name = "chkStartOrEnd";
			this.chkStartOrEnd.Size = new System.Drawing.Size(68, 28);
			this.chkStartOrEnd.TabIndex = 2;
			this.chkStartOrEnd.Text = "删除";
			this.chkStartOrEnd.UseVisualStyleBackColor = true;
			this.chkStartOrEnd.CheckedChanged += new System.EventHandler(this.DoConvertAllDatas);
			// 
			// nudCharNumbers
			// 
			this.nudCharNumbers.Location = new System.Drawing.Point(251, 156);
			this.nudCharNumbers.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.nudCharNumbers.Maximum = new decimal(new int[] {
			1000,
			0,
			0,
			0});
			this.nudCharNumbers.Name = "nudCharNumbers";
			this.nudCharNumbers.Size = new System.Drawing.Size(128, 31);
			this.nudCharNumbers.TabIndex = 4;
			this.nudCharNumbers.ValueChanged += new System.EventHandler(this.DoConvertAllDatas);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(387, 164);
			this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(64, 24);
			this.label1.TabIndex = 5;
			this.label1.Text = "个字符";
			// 
			// cboPosition
			// 
			this.cboPosition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboPosition.FormattingEnabled = true;
			this.cboPosition.Items.AddRange(new object[] {
			"开头",
			"末尾"});
			this.cboPosition.Location = new System.Drawing.Point(127, 156);
			this.cboPosition.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.cboPosition.Name = "cboPosition";
			this.cboPosition.Size = new System.Drawing.Size(111, 32);
			this.cboPosition.TabIndex = 6;
			this.cboPosition.SelectedIndexChanged += new System.EventHandler(this.DoConvertAllDatas);
			// 
			// DeleteStringRule
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 24F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.cboPosition);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.nudCharNumbers);
			this.Controls.Add(this.txtDeleteString);
			this.Controls.Add(this.chkDeleteNumber);
			this.Controls.Add(this.chkDeleteChinese);
			this.Controls.Add(this.chkStartOrEnd);
			this.Controls.Add(this.chkDeleteString);
			this.Controls.Add(this.chkDeleteMark);
			this.Controls.Add(this.chkDeleteLetter);
			this.Controls.Add(this.ruleHeadBar1);
			this.Font = new System.Drawing.Font("微软雅黑", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.Name = "DeleteStringRule";
			this.Size = new System.Drawing.Size(554, 202);
			((System.ComponentModel.ISupportInitialize)(this.nudCharNumbers)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
